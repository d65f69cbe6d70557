/*
 * Declares the handler signature for whitelist remove responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void WhitelistRemoveEventHandler(Object sender, WhitelistRemoveEventArgs e);
}
