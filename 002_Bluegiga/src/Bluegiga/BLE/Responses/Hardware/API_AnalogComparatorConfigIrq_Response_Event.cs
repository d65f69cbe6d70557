/*
 * Declares the handler signature for analog comparator IRQ configuration responses: sender plus
 * the argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void AnalogComparatorConfigIrqEventHandler(Object sender, AnalogComparatorConfigIrqEventArgs e);
}
