/*
 * Declares the handler signature for SMP data events: sender plus the matching argument object.
 */
using Bluegiga.BLE.Events.SM;
using System;

namespace Bluegiga.BLE.Events.SM
{
    public delegate void SMPDataEventHandler(Object sender, SMPDataEventArgs e);
}
