/*
 * Declares the handler signature for attribute send responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Attributes;
using System;

namespace Bluegiga.BLE.Responses.Attributes
{
    public delegate void SendEventHandler(Object sender, SendEventArgs e);
}
