/*
 * Declares the handler signature for endpoint receive watermark events: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Events.System;
using System;

namespace Bluegiga.BLE.Events.System
{
    public delegate void EndpointWatermarkRXEventHandler(Object sender, EndpointWatermarkRXEventArgs e);
}
