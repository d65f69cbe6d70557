/*
 * Declares the handler signature for IO port direction configuration responses: sender plus the
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void IOPortConfigDirectionEventHandler(Object sender, IOPortConfigDirectionEventArgs e);
}
