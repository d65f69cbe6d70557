/*
 * Declares the handler signature for hello responses: sender plus the matching argument object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void HelloEventHandler(Object sender, HelloEventArgs e);
}
