/*
 * Declares the handler signature for script failure events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.System;
using System;

namespace Bluegiga.BLE.Events.System
{
    public delegate void ScriptFailureEventHandler(Object sender, ScriptFailureEventArgs e);
}
