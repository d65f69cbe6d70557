/*
 * Declares the handler signature for endpoint transmit responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void EndpointTXEventHandler(Object sender, EndpointTXEventArgs e);
}
