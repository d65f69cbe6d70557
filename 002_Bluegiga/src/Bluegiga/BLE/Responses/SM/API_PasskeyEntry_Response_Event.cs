/*
 * Declares the handler signature for passkey entry responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void PasskeyEntryEventHandler(Object sender, PasskeyEntryEventArgs e);
}
