/*
 * Declares the handler signature for endpoint receive responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void EndpointRXEventHandler(Object sender, EndpointRXEventArgs e);
}
