/*
 * Declares the handler signature for analog comparator status events: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Events.Hardware;
using System;

namespace Bluegiga.BLE.Events.Hardware
{
    public delegate void AnalogComparatorStatusEventHandler(Object sender, AnalogComparatorStatusEventArgs e);
}
