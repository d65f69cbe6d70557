/*
 * Declares the handler signature for get-info responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void GetInfoEventHandler(Object sender, GetInfoEventArgs e);
}
