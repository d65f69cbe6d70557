/*
 * Declares the handler signature for IO port IRQ direction responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void IOPortIrqDirectionEventHandler(Object sender, IOPortIrqDirectionEventArgs e);
}
