/*
 * Declares the handler signature for features-get responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.Connection;
using System;

namespace Bluegiga.BLE.Responses.Connection
{
    public delegate void FeaturesGetEventHandler(Object sender, FeaturesGetEventArgs e);
}
