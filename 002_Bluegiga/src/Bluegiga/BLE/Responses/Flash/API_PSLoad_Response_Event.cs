/*
 * Declares the handler signature for PS load responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void PSLoadEventHandler(Object sender, PSLoadEventArgs e);
}
