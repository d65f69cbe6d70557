/*
 * Declares the handler signature for hardware ADC result events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.Hardware;
using System;

namespace Bluegiga.BLE.Events.Hardware
{
    public delegate void ADCResultEventHandler(Object sender, ADCResultEventArgs e);
}
