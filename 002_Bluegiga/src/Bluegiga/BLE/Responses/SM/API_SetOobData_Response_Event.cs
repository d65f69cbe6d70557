/*
 * Declares the handler signature for set-OOB-data responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void SetOobDataEventHandler(Object sender, SetOobDataEventArgs e);
}
