/*
 * Declares the handler signature for set-TX-power responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void SetTxpowerEventHandler(Object sender, SetTxpowerEventArgs e);
}
