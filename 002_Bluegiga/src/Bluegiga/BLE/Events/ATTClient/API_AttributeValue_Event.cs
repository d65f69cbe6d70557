/*
 * Declares the handler signature subscribers use for attribute-value events: sender plus event
 * arguments.
 */
using Bluegiga.BLE.Events.ATTClient;
using System;

namespace Bluegiga.BLE.Events.ATTClient
{
    public delegate void AttributeValueEventHandler(Object sender, AttributeValueEventArgs e);
}
