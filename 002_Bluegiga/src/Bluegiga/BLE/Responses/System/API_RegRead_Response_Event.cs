/*
 * Declares the handler signature for register read responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void RegReadEventHandler(Object sender, RegReadEventArgs e);
}
