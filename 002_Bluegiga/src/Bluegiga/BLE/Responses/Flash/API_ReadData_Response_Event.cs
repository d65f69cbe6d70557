/*
 * Declares the handler signature for flash read-data responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void ReadDataEventHandler(Object sender, ReadDataEventArgs e);
}
