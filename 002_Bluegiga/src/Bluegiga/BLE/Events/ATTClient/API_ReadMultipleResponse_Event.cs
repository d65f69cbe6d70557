/*
 * Declares the handler signature for read-multiple-response events: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Events.ATTClient;
using System;

namespace Bluegiga.BLE.Events.ATTClient
{
    public delegate void ReadMultipleResponseEventHandler(Object sender, ReadMultipleResponseEventArgs e);
}
