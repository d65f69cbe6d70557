/*
 * Declares the handler signature for GAP end-procedure responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void EndProcedureEventHandler(Object sender, EndProcedureEventArgs e);
}
