/*
 * Declares the handler signature for attribute-write command responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void AttributeWriteEventHandler(Object sender, AttributeWriteEventArgs e);
}
