/*
 * Declares the handler signature for DFU flash-set-address responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.DFU;
using System;

namespace Bluegiga.BLE.Responses.DFU
{
    public delegate void FlashSetAddressEventHandler(Object sender, FlashSetAddressEventArgs e);
}
