/*
 * Declares the handler signature for set-bondable-mode responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void SetBondableModeEventHandler(Object sender, SetBondableModeEventArgs e);
}
