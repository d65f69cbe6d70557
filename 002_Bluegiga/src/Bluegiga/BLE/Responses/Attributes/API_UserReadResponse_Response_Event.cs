/*
 * Declares the handler signature for user-read-response responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.Attributes;
using System;

namespace Bluegiga.BLE.Responses.Attributes
{
    public delegate void UserReadResponseEventHandler(Object sender, UserReadResponseEventArgs e);
}
