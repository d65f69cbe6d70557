/*
 * Serial-port device that counts its own transmitted bytes as an echo to be read back, and buffers
 * received bytes for non-blocking single-byte reads. Every written byte is queued in ECHO.
 * checkEcho, called before each read or write, removes the queue head when the next incoming byte
 * matches it. Ports are chosen from a filtered list and opened with a channel number ORed into the
 * 9600 baud value. Multi-bay hardware is detected by querying WMI serial ports for a given USB
 * vendor and product ID.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.IO.Ports;
using System.Management;

namespace SolnoRel
{
    public class deviceRS232HD : device, IDisposable
    {
        /// <summary>
        /// Maximum number of bytes taken from the port per refill.
        /// </summary>
        const uint inBufferSize = 64;

        /// <summary>
        /// Filled by listDevices; open(int) indexes into it.
        /// </summary>
        private string[] portNames = new string[] { };
        public SerialPort port;
        private byte channel;
        private bool MultiBay;
        private string LastDetectedTypePort = "";
        /// <summary>
        /// The requested baud rate without the channel bits; synchronize uses it.
        /// </summary>
        private uint baudRate;

        public Queue ECHO = new Queue();
        private byte[] oneByteArray = new byte[1];
        private byte[] inBuffer = new byte[inBufferSize];
        private uint inBufferNext;
        private uint inBufferLength;

        public bool isMultiBay() { return MultiBay; }

        /// <summary>
        /// Caches the result by port name, so repeated calls for the same port skip the WMI query,
        /// even when the result was false. A PnpDeviceID such as USB\VID_04D8&amp;PID_000A\...
        /// splits on '\', '&amp;' and '_' into 04D8 and 000A, which sets MultiBay. Errors while
        /// reading one entry skip only that entry.
        /// </summary>
        public bool isMultiBay(string portName)
        {
            if (portName.Equals(LastDetectedTypePort)) return MultiBay;
            else
            {
                LastDetectedTypePort = portName;
                MultiBay = false;
            }

            ManagementObjectCollection coll;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From WIN32_SerialPort"))
                coll = searcher.Get();
            
            foreach (ManagementObject device in coll)
            {
                try
                {
                    if (device.Properties["DeviceID"].Value.Equals(portName))
                    {
                        string pnpDeviceID = device.Properties["PnpDeviceID"].Value.ToString();

                        string[] a = pnpDeviceID.Split(new char[] { '\\' });
                        if (a.Length > 1 && a[0].Equals("USB"))
                        {
                            string[] b = a[1].Split(new char[] { '&' });
                            if (b.Length > 1 && b[0].StartsWith("VID") && b[1].StartsWith("PID"))
                            {
                                string[] VIDtab = b[0].Split(new char[] { '_' });
                                if (VIDtab.Length > 1 && VIDtab[1].Equals("04D8"))
                                {
                                    string[] PIDtab = b[1].Split(new char[] { '_' });
                                    if (PIDtab.Length > 1 && PIDtab[1].Equals("000A"))
                                    {
                                        MultiBay = true;
                                        return MultiBay;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            return MultiBay;
        }

        public deviceRS232HD() { channel = 0;  MultiBay = false; }

        /// <summary>
        /// With all false, keeps ports whose description contains DISKINTERFACEHS, or whose VID is
        /// 1240 (0x04D8) with PID 0xA or 9. Any exception leaves the list as collected so far. The
        /// result also replaces portNames.
        /// </summary>
        public string[] listDevices(bool all)
        {
            List<string> PL = new List<string>();
            try
            {
                List<COMPortInfo> l = COMPortInfo.GetCOMPortsInfo();
                if (l != null)
                {
                    foreach (COMPortInfo cport in l)
                    {
                        if (all || cport.Description.ToUpper().Contains("DISKINTERFACEHS") ||
                            (cport.VID == 1240 && (cport.PID == 0xA || cport.PID == 9)))
                            PL.Add(cport.Name);
                    }
                }
            }
            catch (Exception){}

            portNames = PL.ToArray();
            return portNames;
        }

        public string[] listDevices()
        {
            return listDevices(false);//@Version1.5.5.4 added Exception handling in listDevices
        }

        /// <summary>
        /// Closes any current port and waits 150 ms before opening, then waits 150 ms more after
        /// opening. At 9600 the channel is ORed into the baud number, so channel 2 gives 9602.
        /// ReadTimeout 0 keeps reads from waiting. Any exception during opening returns false.
        /// </summary>
        public bool open(int device, uint baud)
        {
            isMultiBay(portNames[device]);

            close();
            int start = Environment.TickCount;
            do {}
            while (Environment.TickCount - start < 150);//-> Sleep(150);

            try
            {
                baudRate = baud;

                if (baud == 9600) baud |= channel;
                port = new SerialPort(portNames[device], (int)baud);
                port.DtrEnable = true;
                port.Open();
                port.ReadTimeout = 0;
                start = Environment.TickCount;
                do {}
                while (Environment.TickCount - start < 150);//-> Sleep(150);

                return true;
            }
            catch (Exception) { }
            return false;
        }

        //@Vers555 related to the multithread needing
        public bool open(string Serial, uint baud)
        {
            isMultiBay(Serial);

            close();
            int start = Environment.TickCount;
            do { }
            while (Environment.TickCount - start < 150);//-> Sleep(150);

            try
            {
                baudRate = baud;

                if (baud == 9600) baud |= channel;// Version1.5.5.5
                
                port = new SerialPort(Serial, (int)baud);

                port.DtrEnable = true;
                port.Open();
                port.ReadTimeout = 0;
                start = Environment.TickCount;
                do { }
                while (Environment.TickCount - start < 150);//-> Sleep(150);

                return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Reopens the same port name and always ORs in the channel, whatever the baud. It uses a
        /// 6000-byte read buffer and waits 1 s after opening. Without an open port it throws
        /// errorNOPORT.
        /// </summary>
        public bool reopen(uint baud)
        {
            if (port == null) throw new errorNOPORT();
            string portName = port.PortName;
            close();
            int start = Environment.TickCount;
            do {}
            while (Environment.TickCount - start < 150);//-> Sleep(150);

            try
            {
                baudRate = baud;
                port = new SerialPort(portName, (int)baud | channel);
                port.ReadBufferSize = 6000;
                port.DtrEnable = true;
                port.Open();
                port.ReadTimeout = 0;
                start = Environment.TickCount;
                do {}
                while (Environment.TickCount - start < 1000);//-> Sleep(1000); go UP from 150ms to 1s to gain time to concentrator response 1.5.3.9

                return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Always returns true and leaves port null, even if closing threw. Before closing it
        /// discards the pending echoes and both driver buffers and drops RTS and DTR.
        /// </summary>
        public bool close()
        {
            if (ECHO != null) ECHO.Clear();
            if (port == null) return true;
            try
            {
                if (port.IsOpen)
                {
                    port.DiscardOutBuffer();
                    port.DiscardInBuffer();
                    port.RtsEnable = false;
                    port.DtrEnable = false;
                    port.Close();
                }

            }
            catch (Exception)
            {
                try { port.Close(); } catch (Exception) { }
            }
            port = null;
            return true;
        }

        public void Dispose()
        {
            close();
        }

        /// <summary>
        /// Reads at most one byte per call and only when bytes are waiting. The byte is taken from
        /// the port whether or not it matches the queue head.
        /// </summary>
        public void checkEcho()
        {
            if (ECHO == null || ECHO.Count == 0) return;
            try
            {
                if (port.BytesToRead > 0 && port.Read(oneByteArray, 0, 1) == 1)
                {
                    if (oneByteArray[0] == (byte)ECHO.Peek()) ECHO.Dequeue();
                }
            }
            catch (TimeoutException) { }
            catch (System.IO.IOException) { }
        }

        /// <summary>
        /// Each written byte joins ECHO so its echo can be matched later; returns false only when
        /// the port is missing or closed.
        /// </summary>
        public bool putByte(byte b)
        {
            if (port == null || !port.IsOpen) return false;
            checkEcho();
            oneByteArray[0] = b;
            port.Write(oneByteArray, 0, 1);
            ECHO.Enqueue(b);
            return true;
        }

        /// <summary>
        /// Resets the read position and loads up to 64 available bytes. Timeout or I/O errors leave
        /// it empty. Any other exception also triggers reopen at the current baud.
        /// </summary>
        void fillInBuffer()
        {
            inBufferNext = 0;

            try
            {
                if (port.BytesToRead <= 0) { inBufferLength = 0; return; }
                inBufferLength = (uint)port.Read(inBuffer, 0, (int)inBufferSize);
            }
            catch (TimeoutException) { inBufferLength = 0; }
            catch (System.IO.IOException) { inBufferLength = 0; }
            catch (Exception)
            {
                // Any other failure drops the buffered bytes and reopens the port at its current
                // baud rate.
                inBufferLength = 0;
                reopen((uint)port.BaudRate);
            }
        }

        /// <summary>
        /// Non-blocking: returns false when the buffer is used up and no new byte is available.
        /// </summary>
        public bool getByte(ref byte b)
        {
            if (port == null) return false;
            checkEcho();
            if (inBufferNext >= inBufferLength)
            {
                fillInBuffer();
                if (inBufferNext >= inBufferLength) return false;
            }
            b = inBuffer[inBufferNext++];
            return true;
        }

        /// <summary>
        /// Also clears the local buffer and the pending echoes, so stale bytes can't reach
        /// getPacket or be matched as echoes.
        /// </summary>
        public bool flush()
        {
            if (port == null) return false;
            try
            {
                port.DiscardOutBuffer();
                port.DiscardInBuffer();
            }
            catch (Exception) { }
            inBufferNext = inBufferLength = 0;

            ECHO.Clear();

            return true;
        }

        /// <summary>
        /// Sends one zero byte at a quarter of the baud rate (9600 &gt;&gt; 2 = 2400), then
        /// restores the rate. The rate is restored on failure too.
        /// </summary>
        public bool synchronize()
        {
            if (port == null) return false;
            flush();
            port.BaudRate = (int)(this.baudRate >> 2);
            if (!putByte(0)) { port.BaudRate = (int)baudRate; return false; }
            port.BaudRate = (int)this.baudRate;
            return true;
        }

        /// <summary>
        /// Drives the RTS line.
        /// </summary>
        public bool signal(bool on)
        {
            if (port == null) return false;
            port.RtsEnable = on;
            return true;
        }

        public void setChannel(byte c) { channel = c;  }
        public byte getChannel() { return channel; }

        //@Version1.5.3.3 When port were remotted when security settings don't alow this
        //	operation were raised in spite of exception throw; so we adopted a safe method
        public bool GetSerialNumber(out string s)
        {
            s = "";
            if (port == null) return false;
            try
            {
                s = port.PortName;
            }
            catch (Exception)   //@Version1.5.5.7 Changed from EntryPointNotFoundException
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For a multi-bay port, appends the channel, e.g. "COM3 [1]".
        /// </summary>
        public string getSerialNumber() 
        {
            //@Version1.5.5.7 
            ////SerialNumber not exists on mb multi, so isMultiBay is temporarily used to discern
            ////   between someone single or multiple device

            if (isMultiBay(port.PortName) == true)
                return port.PortName + " [" + channel.ToString() + "]";
            else
                return port.PortName;
        }
    }
}
