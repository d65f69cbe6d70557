/*
 * Declares the handler signature for PS defragment responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void PSDefragEventHandler(Object sender, PSDefragEventArgs e);
}
