/*
 * Declares the handler signature subscribers use for attribute-found events: sender plus event
 * arguments.
 */
using Bluegiga.BLE.Events.ATTClient;
using System;

namespace Bluegiga.BLE.Events.ATTClient
{
    public delegate void AttributeFoundEventHandler(Object sender, AttributeFoundEventArgs e);
}
