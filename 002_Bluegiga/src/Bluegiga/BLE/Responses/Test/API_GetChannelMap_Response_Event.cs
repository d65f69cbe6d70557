/*
 * Declares the handler signature for test get-channel-map responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Test;
using System;

namespace Bluegiga.BLE.Responses.Test
{
    public delegate void GetChannelMapEventHandler(Object sender, GetChannelMapEventArgs e);
}
