/*
 * Declares the handler signature for SM set-parameters responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void SetParametersEventHandler(Object sender, SetParametersEventArgs e);
}
