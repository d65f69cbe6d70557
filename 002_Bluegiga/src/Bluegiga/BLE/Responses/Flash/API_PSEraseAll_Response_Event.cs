/*
 * Declares the handler signature for PS erase-all responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void PSEraseAllEventHandler(Object sender, PSEraseAllEventArgs e);
}
