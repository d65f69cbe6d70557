/*
 * Declares the handler signature for flash PS key events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.Flash;
using System;

namespace Bluegiga.BLE.Events.Flash
{
    public delegate void PSKeyEventHandler(Object sender, PSKeyEventArgs e);
}
