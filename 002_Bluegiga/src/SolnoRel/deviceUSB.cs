/*
 * Drives a USB serial adapter through the native FTD2XX library and offers byte-at-a-time I/O.
 * listDevices lists device descriptions by index, open(string) turns a description into that
 * index, and open(int) configures the port (baud rate, 8 data bits, 1 stop bit, no parity, no flow
 * control, 50 ms timeouts) before raising DTR. putByte collects writes in a 64-byte buffer that is
 * sent when full or before any read. getByte serves bytes from a 64-byte read buffer that FT_Read
 * refills. Every I/O method needs an open handle in ftHandle, where 0 means closed; close, Dispose
 * and the finalizer release it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Runtime.InteropServices;

namespace SolnoRel
{
    public class deviceUSB : device, IDisposable
    {
        /// <summary>
        /// Native handle of the open device; 0 means none is open, and putByte, getByte, flush and
        /// signal return false in that state.
        /// </summary>
        UInt32 ftHandle = 0;
        UInt32 baud = 0;
        /// <summary>
        /// Pending write bytes; outBufferNext counts them and drops back to 0 whenever the buffer
        /// is sent, so it stays below 64 between calls.
        /// </summary>
        byte[] outBuffer = new byte[outBufferSize];
        /// <summary>
        /// Last block read; the unread bytes run from inBufferNext up to inBufferLength, and the
        /// two being equal means a refill is needed.
        /// </summary>
        byte[] inBuffer = new byte[inBufferSize];
        UInt32 outBufferNext = 0;
        UInt32 inBufferNext = 0;
        UInt32 inBufferLength = 0;

        const UInt32 FT_LIST_NUMBER_ONLY = 0x80000000;
        const UInt32 FT_LIST_BY_INDEX = 0x40000000;
        const UInt32 FT_LIST_ALL = 0x20000000;

        const UInt32 FT_OPEN_BY_SERIAL_NUMBER = 0x00000001;
        const UInt32 FT_OPEN_BY_DESCRIPTION = 0x00000002;
        const UInt32 FT_OPEN_BY_LOCATION = 0x00000004;
        const UInt32 FT_OK = 0;

        const byte FT_BITS_8 = 8;
        const byte FT_BITS_7 = 7;
        const byte FT_BITS_6 = 6;
        const byte FT_BITS_5 = 5;

        const byte FT_STOP_BITS_1 = 0;
        const byte FT_STOP_BITS_1_5 = 1;
        const byte FT_STOP_BITS_2 = 2;

        const byte FT_PARITY_NONE = 0;
        const byte FT_PARITY_ODD = 1;
        const byte FT_PARITY_EVEN = 2;
        const byte FT_PARITY_MARK = 3;
        const byte FT_PARITY_SPACE = 4;

        const ushort FT_FLOW_NONE = 0x0000;
        const ushort FT_FLOW_RTS_CTS = 0x0100;
        const ushort FT_FLOW_DTR_DSR = 0x0200;
        const ushort FT_FLOW_XON_XOFF = 0x0400;

        const UInt32 FT_PURGE_RX = 1;
        const UInt32 FT_PURGE_TX = 2;

        const UInt32 outBufferSize = 64;
        const UInt32 inBufferSize = 64;

        [DllImport("FTD2XX.dll", SetLastError = true)]
        unsafe static extern UInt32 FT_ListDevices(
            void* pArg1,
            void* pArg2,
            UInt32 Flags
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        unsafe static extern UInt32 FT_Open(
            Int32 deviceNumber,
            UInt32* pHandle
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_ResetDevice(
            UInt32 ftHandle
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_SetBaudRate(
            UInt32 ftHandle,
            UInt32 BaudRate
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_SetDataCharacteristics(
            UInt32 ftHandle,
            byte WordLength,
            byte StopBits,
            byte Parity
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_SetFlowControl(
            UInt32 ftHandle,
            ushort FlowControl,
            byte XonChar,
            byte XoffChar
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_SetTimeouts(
            UInt32 ftHandle,
            UInt32 ReadTimeout,
            UInt32 WriteTimeout
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_Close(
            UInt32 ftHandle
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        unsafe static extern UInt32 FT_Write(
            UInt32 ftHandle,
            byte* lpBuffer,
            UInt32 nBufferSize,
            UInt32* lpBytesWritten
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        unsafe static extern UInt32 FT_Read(
           UInt32 ftHandle,
           byte* lpBuffer,
           UInt32 nBufferSize,
           UInt32* lpBytesReturned
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_Purge(
             UInt32 ftHandle,
             UInt32 Mask
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_ClrDtr(
            UInt32 ftHandle
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]
        static extern UInt32 FT_SetDtr(
            UInt32 ftHandle
        );

        [DllImport("FTD2XX.dll", SetLastError = true)]

        static extern UInt32 FT_SetBitMode(
            UInt32 ftHandle,
            byte Mask,
            byte Mode
        );

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Finalizer closes the device if it is still open; close returns at once when ftHandle is
        /// already 0.
        /// </summary>
        ~deviceUSB()
        {
            close();
        }

        public bool IsDriverInstalled()
        {
            // LoadLibrary returns zero when the DLL cannot be found, so this probe lets callers
            // avoid calling the imported FT functions, which would throw DllNotFoundException.
            IntPtr library = LoadLibrary("FTD2XX.DLL");
            bool v = library != IntPtr.Zero;
            FreeLibrary(library);
            return v;
        }

        /// <summary>
        /// First asks for the device count, then asks for each index's description in a 64-byte
        /// buffer; indices whose query fails are skipped.
        /// </summary>
        unsafe string[] UlistDevices()
        {
            UInt32 num;
            byte[] buffer = new byte[64];
            List<string> list = new List<string>();

            if (FT_ListDevices(&num, null, FT_LIST_NUMBER_ONLY) == FT_OK)
            {
                if (num > 0)
                {
                    for (UInt32 Counter = 0; Counter < num; Counter++)
                    {
                        fixed (byte* pbuffer = buffer)
                        {
                            // With FT_LIST_BY_INDEX the index itself is passed as the first
                            // pointer argument, not an address.
                            if (FT_ListDevices((void*)Counter, pbuffer, FT_OPEN_BY_DESCRIPTION | FT_LIST_BY_INDEX) == FT_OK)
                            {
                                StringBuilder sb = new StringBuilder();

                                for (int i = 0; i < buffer.Length; i++)
                                {
                                    // Stops at the zero terminator; each byte becomes one char, so
                                    // a description "AB\0..." yields "AB".
                                    if (buffer[i] == 0) break;
                                    sb.Append((char)buffer[i]);
                                }
                                list.Add(sb.ToString());
                            }
                        }
                    }
                }
            }
            return list.ToArray();
        }

        public string[] listDevices()
        {
            // Returns an empty list instead of letting the native call fail when the library is
            // absent.
            if (!IsDriverInstalled()) return new string[] { };
            return UlistDevices();
        }

        /// <summary>
        /// Closes any previous device first, then opens and configures a new handle step by step;
        /// if any step fails, the new handle is closed and ftHandle stays 0.
        /// </summary>
        unsafe bool Uopen(Int32 device, UInt32 baud)
        {
            UInt32 handle;
            close();
            ftHandle = 0;

            if (FT_Open(device, &handle) != FT_OK)
            {
                return false;
            }
            if (FT_ResetDevice(handle) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }
            if (FT_SetBaudRate(handle, baud) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }
            if (FT_SetDataCharacteristics(handle, FT_BITS_8, FT_STOP_BITS_1, FT_PARITY_NONE) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }
            if (FT_SetFlowControl(handle, FT_FLOW_NONE, 0, 0) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }
            // 50 ms read and write timeouts make FT_Read return even when no data arrives, which
            // is how getByte can report an empty read.
            if (FT_SetTimeouts(handle, 50, 50) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }
            if (FT_ClrDtr(handle) != FT_OK)
            {
                FT_Close(handle);
                return false;
            }
            // The handle and baud rate are stored only after every configuration step has
            // succeeded.
            this.baud = baud;
            ftHandle = handle;
            return true;
        }

        public bool open(Int32 device, UInt32 baud)
        {
            if (!Uopen(device, baud)) return false;

            if (FT_SetDtr(ftHandle) != FT_OK) return false;
            // Called with false, this sets bit mode with mask 0x00 and mode 0x00 on the new
            // handle.
            signal(false);

            return true;
        }

        public bool open(string Serial, UInt32 baud)
        {
            // The name is one that listDevices gives; the device is opened by its index there.
            int device = Array.IndexOf(listDevices(), Serial);
            // A description not in the list gives -1, so open fails without touching the current
            // device.
            if (device < 0) return false;
            return open(device, baud);
        }

        /// <summary>
        /// Lowers DTR and then closes; if either call fails, the method returns false and ftHandle
        /// keeps its value. With nothing open it returns true.
        /// </summary>
        public bool close()
        {
            if (ftHandle != 0)
            {
                if (FT_ClrDtr(ftHandle) != FT_OK) return false;
                if (FT_Close(ftHandle) != FT_OK) return false;
                ftHandle = 0;
            }
            return true;
        }

        /// <summary>
        /// Success needs the write call to report FT_OK and to have written every pending byte; the
        /// count is reset either way, so bytes from a failed write are not retried.
        /// </summary>
        unsafe bool sendOutBuffer()
        {
            UInt32 count;
            bool ok;

            if (outBufferNext == 0) return true;

            fixed (byte* pOutBuffer = outBuffer)
            {
                ok = FT_Write(ftHandle, pOutBuffer, outBufferNext, &count) == FT_OK && count == outBufferNext;
                outBufferNext = 0;
            }
            return ok;
        }

        public bool putByte(byte b)
        {
            if (ftHandle == 0) return false;

            // Example: with 63 bytes pending, the 64th makes outBufferNext 64, which sends the
            // buffer and resets the count to 0.
            outBuffer[outBufferNext++] = b;
            if (outBufferNext == outBufferSize) return sendOutBuffer();
            return true;
        }

        /// <summary>
        /// Asks for up to 64 bytes; a failed read counts as zero bytes, so the buffer reads as
        /// empty.
        /// </summary>
        unsafe void fillInBuffer()
        {

            UInt32 count;

            inBufferNext = 0;
            fixed (byte* pInBuffer = inBuffer)
            {
                if (FT_Read(ftHandle, pInBuffer, inBufferSize, &count) == FT_OK)
                {
                    inBufferLength = count;
                }
                else inBufferLength = 0;
                inBufferNext = 0;
            }
        }

        public bool getByte(ref byte b)
        {
            if (ftHandle == 0) return false;
            // Pending writes are sent first, so bytes queued by putByte reach the device before
            // this read waits for input.
            if (!sendOutBuffer()) return false;

            if (inBufferNext >= inBufferLength)
            {
                fillInBuffer();
                // Still empty after a refill means the read timed out with no data, which is
                // reported as false.
                if (inBufferNext >= inBufferLength) {
                    return false;
                }
            }
            b = inBuffer[inBufferNext++];
            return true;
        }

        public bool flush()
        {
            if (ftHandle == 0) return false;
            // Clears the driver's receive and transmit queues; the local outBuffer and inBuffer
            // and their positions are left as they are.
            return FT_Purge(ftHandle, FT_PURGE_RX | FT_PURGE_TX) == FT_OK;
        }

        public bool synchronize()
        {
            // Always succeeds; nothing is exchanged with the device.
            return true;
        }

        public bool signal(bool on)
        {
            if (ftHandle == 0) return false;
            // The result of FT_SetBitMode is not checked, so this returns true whenever a handle
            // is open.
            if (on == true) FT_SetBitMode(ftHandle, 0xFF, 0x20);
            else FT_SetBitMode(ftHandle, 0x00, 0x00);
            return true;
        }

        public void Dispose()
        {
            // Finalization is not suppressed, so the finalizer calls close again later; that
            // second call does nothing if this one reset ftHandle.
            close();
        }

        public string getSerialNumber()
        {
            // Returns the numeric native handle as text, not a value read from the device.
            return ftHandle.ToString();
        }
    }
}
