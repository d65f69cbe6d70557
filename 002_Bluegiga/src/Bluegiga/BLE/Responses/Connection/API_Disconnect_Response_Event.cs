/*
 * Declares the handler signature for disconnect command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void DisconnectEventHandler(Object sender, DisconnectEventArgs e);
}
