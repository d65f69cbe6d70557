/*
 * Declares the handler signature for connection disconnected events: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Events.Connection;
using System;

namespace Bluegiga.BLE.Events.Connection
{
    public delegate void DisconnectedEventHandler(Object sender, DisconnectedEventArgs e);
}
