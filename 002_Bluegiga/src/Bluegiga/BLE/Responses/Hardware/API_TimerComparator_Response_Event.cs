/*
 * Declares the handler signature for timer comparator responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void TimerComparatorEventHandler(Object sender, TimerComparatorEventArgs e);
}
