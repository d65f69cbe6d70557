using Bluegiga.BLE.Responses.System;
using System;

namespace Bluegiga.BLE.Responses.System
{
    /// <summary>
    /// Handler for the AES encrypt response, receiving the resulting bytes.
    /// </summary>
    public delegate void AesEncryptEventHandler(Object sender, AesEncryptEventArgs e);
    public class AesEncryptEventArgs : global::System.EventArgs
    {

        // Container and accessors for class-specific event parameters

        // Encrypted data
        public readonly byte[] data;

        // Constructor
        public AesEncryptEventArgs(byte[] data)
        {

            // The array is stored by reference; readonly stops reassignment, not changes to its
            // contents.
            this.data = data;
        }
    }
}
