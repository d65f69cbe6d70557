/*
 * Declares the handler signature for channel-map-set responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void ChannelMapSetEventHandler(Object sender, ChannelMapSetEventArgs e);
}
