/*
 * Declares the handler signature for read-memory responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void ReadMemoryEventHandler(Object sender, ReadMemoryEventArgs e);
}
