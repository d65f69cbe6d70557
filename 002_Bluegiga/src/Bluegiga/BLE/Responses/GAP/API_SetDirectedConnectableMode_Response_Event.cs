/*
 * Declares the handler signature for set-directed-connectable-mode responses: sender plus the
 * matching argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void SetDirectedConnectableModeEventHandler(Object sender, SetDirectedConnectableModeEventArgs e);
}
