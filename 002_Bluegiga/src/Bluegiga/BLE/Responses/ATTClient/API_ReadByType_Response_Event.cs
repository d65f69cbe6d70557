/*
 * Declares the handler signature for read-by-type command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void ReadByTypeEventHandler(Object sender, ReadByTypeEventArgs e);
}
