/*
 * Declares the handler signature for GAP connect-direct responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void ConnectDirectEventHandler(Object sender, ConnectDirectEventArgs e);
}
