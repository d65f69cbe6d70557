/*
 * Declares the handler signature for procedure-completed events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.ATTClient;
using System;

namespace Bluegiga.BLE.Events.ATTClient
{
    public delegate void ProcedureCompletedEventHandler(Object sender, ProcedureCompletedEventArgs e);
}
