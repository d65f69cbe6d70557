/*
 * Declares the handler signature for whitelist-bonds responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void WhitelistBondsEventHandler(Object sender, WhitelistBondsEventArgs e);
}
