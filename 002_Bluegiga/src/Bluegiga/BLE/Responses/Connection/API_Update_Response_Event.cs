/*
 * Declares the handler signature for connection update responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void UpdateEventHandler(Object sender, UpdateEventArgs e);
}
