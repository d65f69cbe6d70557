/*
 * Declares the handler signature for attribute write responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Attributes;
using System;

namespace Bluegiga.BLE.Responses.Attributes
{
    public delegate void WriteEventHandler(Object sender, WriteEventArgs e);
}
