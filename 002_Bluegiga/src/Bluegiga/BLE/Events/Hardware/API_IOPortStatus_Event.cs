/*
 * Declares the handler signature for IO port status events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.Hardware;
using System;

namespace Bluegiga.BLE.Events.Hardware
{
    public delegate void IOPortStatusEventHandler(Object sender, IOPortStatusEventArgs e);
}
