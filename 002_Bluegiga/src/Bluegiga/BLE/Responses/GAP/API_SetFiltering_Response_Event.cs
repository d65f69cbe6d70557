/*
 * Declares the handler signature for set-filtering responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void SetFilteringEventHandler(Object sender, SetFilteringEventArgs e);
}
