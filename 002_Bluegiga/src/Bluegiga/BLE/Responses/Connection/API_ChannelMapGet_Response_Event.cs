/*
 * Declares the handler signature for channel-map-get responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void ChannelMapGetEventHandler(Object sender, ChannelMapGetEventArgs e);
}
