/*
 * Declares the handler signature for passkey display events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.SM;
using System;

namespace Bluegiga.BLE.Events.SM
{
    public delegate void PasskeyDisplayEventHandler(Object sender, PasskeyDisplayEventArgs e);
}
