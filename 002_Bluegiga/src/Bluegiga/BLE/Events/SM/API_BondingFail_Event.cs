/*
 * Declares the handler signature for bonding failure events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.SM;
using System;

namespace Bluegiga.BLE.Events.SM
{
    public delegate void BondingFailEventHandler(Object sender, BondingFailEventArgs e);
}
