/*
 * Declares the handler signature for endpoint set-watermarks responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void EndpointSetWatermarksEventHandler(Object sender, EndpointSetWatermarksEventArgs e);
}
