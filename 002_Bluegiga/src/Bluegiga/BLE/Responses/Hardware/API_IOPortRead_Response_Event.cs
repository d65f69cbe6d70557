/*
 * Declares the handler signature for IO port read responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void IOPortReadEventHandler(Object sender, IOPortReadEventArgs e);
}
