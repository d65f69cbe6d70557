/*
 * Declares the handler signature for get-status responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void GetStatusEventHandler(Object sender, GetStatusEventArgs e);
}
