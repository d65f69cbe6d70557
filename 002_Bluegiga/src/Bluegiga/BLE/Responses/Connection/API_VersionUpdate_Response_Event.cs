/*
 * Declares the handler signature for version-update responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void VersionUpdateEventHandler(Object sender, VersionUpdateEventArgs e);
}
