/*
 * Declares the handler signature for test channel-mode responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Test;
using System;

namespace Bluegiga.BLE.Responses.Test
{
    public delegate void ChannelModeEventHandler(Object sender, ChannelModeEventArgs e);
}
