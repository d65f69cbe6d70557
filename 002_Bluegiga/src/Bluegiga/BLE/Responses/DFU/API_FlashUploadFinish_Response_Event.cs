/*
 * Declares the handler signature for DFU flash-upload-finish responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.DFU;
using System;

namespace Bluegiga.BLE.Responses.DFU
{
    public delegate void FlashUploadFinishEventHandler(Object sender, FlashUploadFinishEventArgs e);
}
