/*
 * Declares the handler signature for prepare-write command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void PrepareWriteEventHandler(Object sender, PrepareWriteEventArgs e);
}
