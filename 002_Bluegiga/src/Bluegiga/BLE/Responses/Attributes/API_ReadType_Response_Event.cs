/*
 * Declares the handler signature for attribute read-type responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Attributes;
using System;

namespace Bluegiga.BLE.Responses.Attributes
{
    public delegate void ReadTypeEventHandler(Object sender, ReadTypeEventArgs e);
}
