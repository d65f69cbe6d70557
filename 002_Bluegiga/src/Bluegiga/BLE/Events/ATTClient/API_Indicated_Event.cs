/*
 * Declares the handler signature for indicated events: sender plus the matching argument object.
 */
using Bluegiga.BLE.Events.ATTClient;
using System;

namespace Bluegiga.BLE.Events.ATTClient
{
    public delegate void IndicatedEventHandler(Object sender, IndicatedEventArgs e);
}
