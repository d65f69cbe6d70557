/*
 * Declares the handler signature for test debug responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Test;
using System;

namespace Bluegiga.BLE.Responses.Test
{
    public delegate void DebugEventHandler(Object sender, DebugEventArgs e);
}
