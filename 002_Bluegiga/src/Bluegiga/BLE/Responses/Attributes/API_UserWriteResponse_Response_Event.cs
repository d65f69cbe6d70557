/*
 * Declares the handler signature for user-write-response responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Attributes;
using System;

namespace Bluegiga.BLE.Responses.Attributes
{
    public delegate void UserWriteResponseEventHandler(Object sender, UserWriteResponseEventArgs e);
}
