/*
 * Declares the handler signature for soft timer events: sender plus the matching argument object.
 */
using Bluegiga.BLE.Events.Hardware;
using System;

namespace Bluegiga.BLE.Events.Hardware
{
    public delegate void SoftTimerEventHandler(Object sender, SoftTimerEventArgs e);
}
