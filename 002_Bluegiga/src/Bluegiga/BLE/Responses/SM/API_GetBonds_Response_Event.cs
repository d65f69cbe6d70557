/*
 * Declares the handler signature for get-bonds responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void GetBondsEventHandler(Object sender, GetBondsEventArgs e);
}
