/*
 * Declares the handler signature for DFU flash-upload responses: sender plus the matching argument
 * object.
 */
using Bluegiga.BLE.Responses.DFU;
using System;

namespace Bluegiga.BLE.Responses.DFU
{
    public delegate void FlashUploadEventHandler(Object sender, FlashUploadEventArgs e);
}
