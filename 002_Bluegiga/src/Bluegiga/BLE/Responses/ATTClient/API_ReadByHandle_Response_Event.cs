/*
 * Declares the handler signature for read-by-handle command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void ReadByHandleEventHandler(Object sender, ReadByHandleEventArgs e);
}
