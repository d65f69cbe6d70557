/*
 * Declares the handler signature for connection feature-indication events: sender plus the
 * matching argument object.
 */
using Bluegiga.BLE.Events.Connection;
using System;

namespace Bluegiga.BLE.Events.Connection
{
    public delegate void FeatureIndEventHandler(Object sender, FeatureIndEventArgs e);
}
