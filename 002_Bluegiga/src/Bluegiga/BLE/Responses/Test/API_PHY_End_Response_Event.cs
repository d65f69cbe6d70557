/*
 * Declares the handler signature for PHY end test responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Test;
using System;

namespace Bluegiga.BLE.Responses.Test
{
    public delegate void PHYEndEventHandler(Object sender, PHYEndEventArgs e);
}
