/*
 * Declares the handler signature for get-connections responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void GetConnectionsEventHandler(Object sender, GetConnectionsEventArgs e);
}
