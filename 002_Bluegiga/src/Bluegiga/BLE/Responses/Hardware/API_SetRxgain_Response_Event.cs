/*
 * Declares the handler signature for set-RX-gain responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void SetRxgainEventHandler(Object sender, SetRxgainEventArgs e);
}
