/*
 * Declares the handler signature for user-read-request events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.Attributes;
using System;

namespace Bluegiga.BLE.Events.Attributes
{
    public delegate void UserReadRequestEventHandler(Object sender, UserReadRequestEventArgs e);
}
