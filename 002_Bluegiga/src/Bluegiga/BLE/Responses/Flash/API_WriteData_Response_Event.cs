/*
 * Declares the handler signature for flash write-data responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Flash;
using System;

namespace Bluegiga.BLE.Responses.Flash
{
    public delegate void WriteDataEventHandler(Object sender, WriteDataEventArgs e);
}
