/*
 * Declares the handler signature for analog comparator enable responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void AnalogComparatorEnableEventHandler(Object sender, AnalogComparatorEnableEventArgs e);
}
