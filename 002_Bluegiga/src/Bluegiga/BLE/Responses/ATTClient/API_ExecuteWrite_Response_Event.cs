/*
 * Declares the handler signature for execute-write command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void ExecuteWriteEventHandler(Object sender, ExecuteWriteEventArgs e);
}
