/*
 * Declares the handler signature for set-advertising-parameters responses: sender plus the
 * matching argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void SetAdvParametersEventHandler(Object sender, SetAdvParametersEventArgs e);
}
