/*
 * Declares the handler signature for GAP set-mode responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void SetModeEventHandler(Object sender, SetModeEventArgs e);
}
