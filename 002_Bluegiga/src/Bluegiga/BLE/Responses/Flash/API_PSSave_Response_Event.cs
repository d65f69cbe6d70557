/*
 * Declares the handler signature for PS save responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void PSSaveEventHandler(Object sender, PSSaveEventArgs e);
}
