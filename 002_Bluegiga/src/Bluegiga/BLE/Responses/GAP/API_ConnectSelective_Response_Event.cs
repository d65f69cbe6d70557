/*
 * Declares the handler signature for GAP connect-selective responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void ConnectSelectiveEventHandler(Object sender, ConnectSelectiveEventArgs e);
}
