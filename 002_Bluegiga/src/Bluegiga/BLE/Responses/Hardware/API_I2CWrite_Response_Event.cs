/*
 * Declares the handler signature for I2C write responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void I2CWriteEventHandler(Object sender, I2CWriteEventArgs e);
}
