/*
 * Declares the handler signature for DFU reset responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.DFU;
using System;

namespace Bluegiga.BLE.Responses.DFU
{
    public delegate void ResetEventHandler(Object sender, ResetEventArgs e);
}
