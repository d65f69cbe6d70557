/*
 * Declares the handler signature for AES set-key responses, together with an argument class that
 * carries no data at all.
 */
using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    public delegate void AesSetkeyEventHandler(Object sender, AesSetkeyEventArgs e);

    public class AesSetkeyEventArgs : global::System.EventArgs
    {
        public AesSetkeyEventArgs() { }
    }
}
