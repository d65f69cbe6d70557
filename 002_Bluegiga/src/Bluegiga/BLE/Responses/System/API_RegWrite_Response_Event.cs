/*
 * Declares the handler signature for register write responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void RegWriteEventHandler(Object sender, RegWriteEventArgs e);
}
