/*
 * Declares the handler signature for address-get responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void AddressGetEventHandler(Object sender, AddressGetEventArgs e);
}
