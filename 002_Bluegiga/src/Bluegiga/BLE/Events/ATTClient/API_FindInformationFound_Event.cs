/*
 * Declares the handler signature for find-information-found events: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Events.ATTClient;
using System;

namespace Bluegiga.BLE.Events.ATTClient
{
    public delegate void FindInformationFoundEventHandler(Object sender, FindInformationFoundEventArgs e);
}
