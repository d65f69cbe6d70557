/*
 * Declares the handler signature for GAP discover responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void DiscoverEventHandler(Object sender, DiscoverEventArgs e);
}
