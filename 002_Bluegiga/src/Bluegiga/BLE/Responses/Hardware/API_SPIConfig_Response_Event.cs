/*
 * Declares the handler signature for SPI configuration responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void SPIConfigEventHandler(Object sender, SPIConfigEventArgs e);
}
