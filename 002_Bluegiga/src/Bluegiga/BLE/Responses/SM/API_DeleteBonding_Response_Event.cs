/*
 * Declares the handler signature for delete-bonding responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void DeleteBondingEventHandler(Object sender, DeleteBondingEventArgs e);
}
