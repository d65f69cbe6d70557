/*
 * Declares the handler signature for attribute value events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.Attributes;
using System;

namespace Bluegiga.BLE.Events.Attributes
{
    public delegate void ValueEventHandler(Object sender, ValueEventArgs e);
}
