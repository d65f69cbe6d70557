/*
 * Declares the handler signature for encrypt-start responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.SM;
using System;

namespace Bluegiga.BLE.Responses.SM
{
    public delegate void EncryptStartEventHandler(Object sender, EncryptStartEventArgs e);
}
