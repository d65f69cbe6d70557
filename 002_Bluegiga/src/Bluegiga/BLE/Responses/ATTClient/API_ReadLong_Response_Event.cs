/*
 * Declares the handler signature for read-long command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void ReadLongEventHandler(Object sender, ReadLongEventArgs e);
}
