/*
 * Declares the handler signature for find-information command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void FindInformationEventHandler(Object sender, FindInformationEventArgs e);
}
