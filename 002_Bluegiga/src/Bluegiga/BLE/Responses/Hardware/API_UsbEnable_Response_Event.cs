/*
 * Declares the handler signature for USB enable responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void UsbEnableEventHandler(Object sender, UsbEnableEventArgs e);
}
