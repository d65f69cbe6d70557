/*
 * Declares the handler signature for attribute read responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Attributes;
using System;

namespace Bluegiga.BLE.Responses.Attributes
{
    public delegate void ReadEventHandler(Object sender, ReadEventArgs e);
}
