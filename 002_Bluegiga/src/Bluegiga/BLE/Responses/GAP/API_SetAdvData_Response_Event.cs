/*
 * Declares the handler signature for set-advertising-data responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void SetAdvDataEventHandler(Object sender, SetAdvDataEventArgs e);
}
