/*
 * Declares the handler signature for whitelist clear responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void WhitelistClearEventHandler(Object sender, WhitelistClearEventArgs e);
}
