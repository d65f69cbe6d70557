/*
 * Declares the handler signature for system debug events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.System;
using System;

namespace Bluegiga.BLE.Events.System
{
    public delegate void DebugEventHandler(Object sender, DebugEventArgs e);
}
