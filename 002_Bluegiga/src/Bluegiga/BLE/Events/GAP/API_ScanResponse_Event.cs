/*
 * Declares the handler signature for GAP scan-response events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.GAP;
using System;

namespace Bluegiga.BLE.Events.GAP
{
    public delegate void ScanResponseEventHandler(Object sender, ScanResponseEventArgs e);
}
