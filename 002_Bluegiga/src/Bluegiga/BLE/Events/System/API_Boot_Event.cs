/*
 * Declares the handler signature for system boot events: sender plus the matching argument object.
 */
using Bluegiga.BLE.Events.System;
using System;

namespace Bluegiga.BLE.Events.System
{
    public delegate void BootEventHandler(Object sender, BootEventArgs e);
}
