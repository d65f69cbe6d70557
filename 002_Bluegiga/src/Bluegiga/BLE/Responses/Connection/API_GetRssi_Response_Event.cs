/*
 * Declares the handler signature for get-RSSI responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void GetRssiEventHandler(Object sender, GetRssiEventArgs e);
}
