/*
 * Declares the handler signature for hardware ADC read responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void ADCReadEventHandler(Object sender, ADCReadEventArgs e);
}
