/*
 * Declares the handler signature for PHY receive test responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Test;
using System;

namespace Bluegiga.BLE.Responses.Test
{
    public delegate void PHYRXEventHandler(Object sender, PHYRXEventArgs e);
}
