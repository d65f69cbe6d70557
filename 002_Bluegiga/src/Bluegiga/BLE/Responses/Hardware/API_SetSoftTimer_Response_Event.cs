/*
 * Declares the handler signature for set-soft-timer responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Hardware;
using System;

namespace Bluegiga.BLE.Responses.Hardware
{
    public delegate void SetSoftTimerEventHandler(Object sender, SetSoftTimerEventArgs e);
}
