/*
 * Declares the handler signature for attribute status events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.Attributes;
using System;

namespace Bluegiga.BLE.Events.Attributes
{
    public delegate void StatusEventHandler(Object sender, StatusEventArgs e);
}
