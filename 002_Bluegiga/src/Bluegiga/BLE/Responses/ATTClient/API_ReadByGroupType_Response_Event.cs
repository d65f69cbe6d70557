/*
 * Declares the handler signature for read-by-group-type command responses: sender plus the
 * matching argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void ReadByGroupTypeEventHandler(Object sender, ReadByGroupTypeEventArgs e);
}
