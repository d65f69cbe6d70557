/*
 * Declares the handler signature for connection raw-receive events: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Events.Connection;
using System;

namespace Bluegiga.BLE.Events.Connection
{
    public delegate void RawRXEventHandler(Object sender, RawRXEventArgs e);
}
