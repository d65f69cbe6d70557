using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    /// <summary>
    /// Handler for the AES decrypt response, receiving the resulting bytes.
    /// </summary>
    public delegate void AesDecryptEventHandler(Object sender, AesDecryptEventArgs e);
    public class AesDecryptEventArgs : global::System.EventArgs
    {

        // Container and accessors for class-specific event parameters

        // Decrypted data
        public readonly byte[] data;

        // Constructor
        public AesDecryptEventArgs(byte[] data)
        {

            // The caller's array is kept as given, so later writes to it show up here.
            this.data = data;
        }
    }
}
