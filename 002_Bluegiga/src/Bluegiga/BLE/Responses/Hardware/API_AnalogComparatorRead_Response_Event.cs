/*
 * Declares the handler signature for analog comparator read responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void AnalogComparatorReadEventHandler(Object sender, AnalogComparatorReadEventArgs e);
}
