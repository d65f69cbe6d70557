/*
 * Declares the handler signature for DFU boot events: sender plus the matching argument object.
 */
using Bluegiga.BLE.Events.DFU;
using System;

namespace Bluegiga.BLE.Events.DFU
{
    public delegate void BootEventHandler(Object sender, BootEventArgs e);
}
