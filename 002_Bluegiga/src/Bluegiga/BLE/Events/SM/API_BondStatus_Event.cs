/*
 * Declares the handler signature for bond status events: sender plus the matching argument object.
 */
using Bluegiga.BLE.Events.SM;
using System;

namespace Bluegiga.BLE.Events.SM
{
    public delegate void BondStatusEventHandler(Object sender, BondStatusEventArgs e);
}
