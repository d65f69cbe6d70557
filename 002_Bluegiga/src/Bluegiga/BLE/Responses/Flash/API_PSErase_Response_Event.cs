/*
 * Declares the handler signature for PS erase responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void PSEraseEventHandler(Object sender, PSEraseEventArgs e);
}
