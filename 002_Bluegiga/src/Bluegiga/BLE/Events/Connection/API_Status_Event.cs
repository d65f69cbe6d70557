/*
 * Declares the handler signature for connection status events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.Connection;
using System;

namespace Bluegiga.BLE.Events.Connection
{
    public delegate void StatusEventHandler(Object sender, StatusEventArgs e);
}
