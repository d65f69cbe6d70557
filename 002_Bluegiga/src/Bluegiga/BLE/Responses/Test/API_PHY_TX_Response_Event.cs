/*
 * Declares the handler signature for PHY transmit test responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Test;
using System;

namespace Bluegiga.BLE.Responses.Test
{
    public delegate void PHYTXEventHandler(Object sender, PHYTXEventArgs e);
}
