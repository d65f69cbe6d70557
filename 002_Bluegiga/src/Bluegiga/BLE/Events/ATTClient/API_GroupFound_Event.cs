/*
 * Declares the handler signature for group-found events: sender plus the matching argument object.
 */
using Bluegiga.BLE.Events.ATTClient;
using System;

namespace Bluegiga.BLE.Events.ATTClient
{
    public delegate void GroupFoundEventHandler(Object sender, GroupFoundEventArgs e);
}
