/*
 * Declares the handler signature for SPI transfer responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void SPITransferEventHandler(Object sender, SPITransferEventArgs e);
}
