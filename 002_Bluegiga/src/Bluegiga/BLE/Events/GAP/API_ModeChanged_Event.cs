/*
 * Declares the handler signature for GAP mode-changed events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.GAP;
using System;

namespace Bluegiga.BLE.Events.GAP
{
    public delegate void ModeChangedEventHandler(Object sender, ModeChangedEventArgs e);
}
