/*
 * Declares the handler signature for no-license-key events: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Events.System;
using System;

namespace Bluegiga.BLE.Events.System
{
    public delegate void NoLicenseKeyEventHandler(Object sender, NoLicenseKeyEventArgs e);
}
