/*
 * Declares the handler signature for read-multiple command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void ReadMultipleEventHandler(Object sender, ReadMultipleEventArgs e);
}
