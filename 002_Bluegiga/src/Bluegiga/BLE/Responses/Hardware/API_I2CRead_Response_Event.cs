/*
 * Declares the handler signature for I2C read responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void I2CReadEventHandler(Object sender, I2CReadEventArgs e);
}
