/*
 * Declares the handler signature for set-scan-parameters responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void SetScanParametersEventHandler(Object sender, SetScanParametersEventArgs e);
}
