/*
 * Declares the handler signature for system reset responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void ResetEventHandler(Object sender, ResetEventArgs e);
}
