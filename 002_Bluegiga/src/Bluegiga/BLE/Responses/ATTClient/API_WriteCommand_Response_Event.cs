/*
 * Declares the handler signature for write-command responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void WriteCommandEventHandler(Object sender, WriteCommandEventArgs e);
}
