/*
 * Declares the handler signature for flash erase-page responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void ErasePageEventHandler(Object sender, ErasePageEventArgs e);
}
