/*
 * Declares the handler signature for PS dump responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void PSDumpEventHandler(Object sender, PSDumpEventArgs e);
}
