/*
 * Declares the handler signature for IO port IRQ enable responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void IOPortIrqEnableEventHandler(Object sender, IOPortIrqEnableEventArgs e);
}
