/*
 * Declares the handler signature for passkey request events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.SM;
using System;

namespace Bluegiga.BLE.Events.SM
{
    public delegate void PasskeyRequestEventHandler(Object sender, PasskeyRequestEventArgs e);
}
