/*
 * Declares the handler signature for raw-transmit responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void RawTXEventHandler(Object sender, RawTXEventArgs e);
}
