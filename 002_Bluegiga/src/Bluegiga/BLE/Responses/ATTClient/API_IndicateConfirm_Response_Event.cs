/*
 * Declares the handler signature for indicate-confirm command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void IndicateConfirmEventHandler(Object sender, IndicateConfirmEventArgs e);
}
