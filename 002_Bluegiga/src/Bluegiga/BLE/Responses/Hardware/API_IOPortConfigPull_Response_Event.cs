/*
 * Declares the handler signature for IO port pull configuration responses: sender plus the
 * argument object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void IOPortConfigPullEventHandler(Object sender, IOPortConfigPullEventArgs e);
}
