/*
 * Declares the handler signature for connection version-indication events: sender plus the
 * matching argument object.
 */
using Bluegiga.BLE.Events.Connection;
using System;

namespace Bluegiga.BLE.Events.Connection
{
    public delegate void VersionIndEventHandler(Object sender, VersionIndEventArgs e);
}
