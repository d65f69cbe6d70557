/*
 * Declares the handler signature for protocol error events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.System;
using System;

namespace Bluegiga.BLE.Events.System
{
    public delegate void ProtocolErrorEventHandler(Object sender, ProtocolErrorEventArgs e);
}
