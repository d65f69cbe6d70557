/*
 * Declares the handler signature for find-by-type-value command responses: sender plus the
 * matching argument object.
 */
using Bluegiga.BLE.Responses.ATTClient;
using System;

namespace Bluegiga.BLE.Responses.ATTClient
{
    public delegate void FindByTypeValueEventHandler(Object sender, FindByTypeValueEventArgs e);
}
