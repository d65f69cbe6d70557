/*
 * Declares the handler signature for whitelist append responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void WhitelistAppendEventHandler(Object sender, WhitelistAppendEventArgs e);
}
