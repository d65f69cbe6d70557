/*
 * Declares the handler signature for get-counters responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void GetCountersEventHandler(Object sender, GetCountersEventArgs e);
}
