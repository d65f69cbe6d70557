using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolnoRel;
using SterilDisk;
using Xunit;

public class SolnoRelTests
{
    // A line that hands back every byte put on it; a silent line drops them.
    class Loop : device
    {
        /// <summary>
        /// Bytes wait here first in, first out, so reads see what was written in the same order.
        /// </summary>
        public List<byte> line = new List<byte>();
        public bool silent;
        public string[] listDevices() { return new string[] { "loop" }; }
        public bool open(int device, uint baud) { return true; }
        public bool open(string Serial, uint baud) { return true; }
        public bool close() { return true; }
        /// <summary>
        /// A silent line accepts each byte but keeps none, so nothing ever comes back.
        /// </summary>
        public bool putByte(byte b) { if (!silent) line.Add(b); return true; }
        /// <summary>
        /// Returning false on an empty line is how reads run out of data.
        /// </summary>
        public bool getByte(ref byte b)
        {
            if (line.Count == 0) return false;
            b = line[0]; line.RemoveAt(0); return true;
        }
        public bool flush() { return true; }
        public bool synchronize() { return true; }
        public bool signal(bool on) { return true; }
        public string getSerialNumber() { return "loop"; }
        public void Dispose() { }
    }

    /// <summary>
    /// Each communication reads and writes through the given Loop only.
    /// </summary>
    static communication Comm(Loop l) { communication c = new communication(); c.setReaderPort(l); return c; }

    [Fact]
    public void FrameEscapesFEandFFAndComesBackWhole()
    {
        Loop l = new Loop();
        communication c = Comm(l);
        packetNET_WRITE_E2ROM s = new packetNET_WRITE_E2ROM(), r = new packetNET_WRITE_E2ROM();
        // Both bytes of 0xFEFF need escaping, and the content cycles from 0xF0 to 0xFF, so it
        // holds 0xFE and 0xFF many times.
        s.sequence = 0xFEFF;
        for (int i = 0; i < 64; i++) s.content[i] = (byte)(0xF0 + i % 16);
        c.putPacket(s);
        // Only the start byte goes out as a raw 0xFF.
        Assert.Equal(1, l.line.Count(b => b == 0xFF));
        Assert.Equal(0xFF, l.line[0]);
        Assert.True(c.getPacket(r));
        Assert.Equal(17, r.type);
        Assert.Equal(64, r.size);
        Assert.Equal(0xFEFF, r.sequence);
        Assert.Equal(s.content.Take(64), r.content.Take(64));
    }

    [Fact]
    public void BadChecksumDropsTheFrame()
    {
        Loop l = new Loop();
        communication c = Comm(l);
        packetNET_SPOT_READ s = new packetNET_SPOT_READ();
        s.size = 8;
        s.value = 1234;
        c.putPacket(s);
        // Flipping one bit inside the sent frame makes its checksum fail, so getPacket drops it
        // and returns false.
        l.line[9] ^= 1;
        Assert.False(c.getPacket(new packet()));
    }

    [Fact]
    public void ReplyOfAnotherTypeRaisesBadType()
    {
        Loop l = new Loop();
        communication c = Comm(l);
        // The STOP_MISSION frame is first on the line, so the exchange reads it as the reply to
        // SPOT_READ and throws errorBADTYPE.
        c.putPacket(new packetNET_STOP_MISSION());
        Assert.Throws<errorBADTYPE>(() => c.exchangePacket(new packetNET_SPOT_READ(), new packetNET_SPOT_READ(), 500));
    }

    [Fact]
    public void SilentLineRaisesTimeout()
    {
        communication c = Comm(new Loop { silent = true });
        // Nothing comes back within the 100 given, so exchangePacket throws errorTIMEOUT.
        Assert.Throws<errorTIMEOUT>(() => c.exchangePacket(new packetNET_CONNECT(), new packetNET_CONNECT(), 100));
    }

    [Fact]
    public void PacketFieldsComeBackThroughContent()
    {
        communication c = Comm(new Loop());
        DateTime epoch = new DateTime(2024, 5, 6, 7, 8, 9);

        packetNET_CONNECT cs = new packetNET_CONNECT(), cr = new packetNET_CONNECT();
        cs.command = 0xFFFF; cs.model = 0x0101; cs.version = 0x0106; cs.epoch = epoch; cs.time = 77;
        cs.flashSize = 32768; cs.e2romSize = 1024; cs.totalAcq = 12; cs.serial = 1000012345; cs.description = "Logger";
        // The reply is the echoed request, so every field has to survive the content encoding,
        // DateTime and string included.
        c.exchangePacket(cs, cr, 500);
        Assert.Equal(new object[] { (ushort)0xFFFF, (ushort)0x0101, (ushort)0x0106, epoch, 77u, 32768u, 1024u, 12u, 1000012345u, "Logger" },
            new object[] { cr.command, cr.model, cr.version, cr.epoch, cr.time, cr.flashSize, cr.e2romSize, cr.totalAcq, cr.serial, cr.description });

        packetNET_START_MISSION ms = new packetNET_START_MISSION(), mr = new packetNET_START_MISSION();
        ms.flags = 0x8400; ms.start = 60; ms.period = 5; ms.epoch = epoch; ms.time = 3; ms.next = 65;
        ms.averages = 10; ms.stop = 3660; ms.checkPeriod = 60; ms.checkTrigger = 9000;
        c.exchangePacket(ms, mr, 500);
        Assert.Equal(new object[] { (ushort)0x8400, 60u, 5u, epoch, 3u, 65u, (ushort)10, 3660u, (ushort)60, (ushort)9000 },
            new object[] { mr.flags, mr.start, mr.period, mr.epoch, mr.time, mr.next, mr.averages, mr.stop, mr.checkPeriod, mr.checkTrigger });

        packetNET_SPOT_READ ss = new packetNET_SPOT_READ(), sr = new packetNET_SPOT_READ();
        // A UInt16 written by hand at content offset 4 must read back from the same offset.
        ss.size = (ushort)ss.baseContentSize; ss.error = 2; ss.value = 27306; ss.contentWriteUInt16(3200, 4);
        c.exchangePacket(ss, sr, 500);
        Assert.Equal(new[] { 2, 27306, 3200 }, new int[] { sr.error, sr.value, sr.contentReadUInt16(4) });

        packetNET_STOP_MISSION ts = new packetNET_STOP_MISSION(), tr = new packetNET_STOP_MISSION();
        ts.size = (ushort)ts.baseContentSize; ts.flags = 0xC000;
        c.exchangePacket(ts, tr, 500);
        Assert.Equal(0xC000, tr.flags);
    }

    // Link, live temperature, a mission stopping after its duration, download and stop, as
    // fSterilDisk runs them, through deviceUSB and the FTDI and logger stand-ins.
    static Process StartLogger(string port)
    {
        // Takes the first logger.exe found at any depth under stubs/logger/bin.
        string exe = Directory.GetFiles(Path.Combine(TestPlaces.Root(), "stubs/logger/bin"), "logger.exe", SearchOption.AllDirectories)[0];
        Environment.SetEnvironmentVariable("FTDI_STANDIN_PORT", port);
        Process logger = Process.Start(new ProcessStartInfo("mono", exe + " " + port) { UseShellExecute = false, RedirectStandardOutput = true });
        logger.StandardOutput.ReadLine();
        return logger;
    }

    [Fact]
    public void LinkStartDownloadStopWithTheLoggerStandIn()
    {
        Process logger = StartLogger("7539");
        try
        {
            communication c = new communication();
            c.setReaderPort(new deviceAutodetect().get());
            SterilDiskDevice sdd = new SterilDiskDevice();
            sdd.setCommunication(c);
            // The device type and battery level below are read over this link.
            sdd.connect(true);
            Assert.Equal(SterilDiskDeviceType.STERILDISK, sdd.type);
            Assert.True(sdd.BatteryLevel > 3);
            SterilDiskRead r = new SterilDiskRead();
            sdd.getCurrentRead(r);
            Assert.InRange(sdd.countsToCelsius(r.value), 19f, 30f);

            // One-second period with stop at 3, and the 4 s wait lets the mission finish before
            // its flags are read.
            SterilDiskMission m = new SterilDiskMission { epoch = DateTime.Now, period = 1, stop = 3 };
            sdd.startMission(m);
            Thread.Sleep(4000);
            sdd.getMission(m);
            Assert.Equal(SterilDiskMission.ACQ_FLAG_STARTED | SterilDiskMission.ACQ_FLAG_STOPPED, m.flags);
            sdd.updateAcqCount();
            Assert.True(sdd.download(false));
            // Three readings were logged, index 2 is the last real one, and index 3 reads back as
            // 0xFFFF.
            Assert.Equal(3u, sdd.TotalAcq);
            Assert.InRange(sdd.countsToCelsius(sdd.getLoggedReading(2)), 19f, 30f);
            Assert.Equal(0xFFFF, sdd.getLoggedReading(3));
            Assert.NotEqual(0, sdd.stopMission() & SterilDiskMission.ACQ_FLAG_STOPPED);
            c.getReaderPort().close();
        }
        finally { logger.Kill(); logger.WaitForExit(); }
    }

    // Diagnostic on a linked logger: the conversion table goes to E2ROM blocks 4, 5 and 6 (64
    // bytes each, the first after a 20-byte header); a coefficient that is no number changes none.
    [Fact]
    public void DiagnosticWritesTheTableOverThreeBlocksAndRefusesABadCoefficient()
    {
        Process logger = StartLogger("7537");
        communication c = new communication();
        try
        {
            c.setReaderPort(new deviceAutodetect().get());
            SterilDiskDevice sdd = new SterilDiskDevice();
            sdd.setCommunication(c);
            sdd.connect(true);
            using (fDiagnostic d = new fDiagnostic(sdd, DateTime.Now))
            {
                Func<string, Control> f = n => d.Controls.Find(n, true)[0];
                f("cbTCModel").Text = "TC-K";
                foreach (string n in new[] { "tbTCStart", "tbTCStep", "tbTCNumPoints", "tbTCScale" })
                    f(n).Text = "43";
                DataGridView g = (DataGridView)f("dgvTCTable");
                g.Rows.Clear();
                for (int i = 0; i < 43; i++)
                    g.Rows.Add((1000 + i).ToString());
                // The private click handler is invoked through reflection to write the 43-row
                // table.
                typeof(fDiagnostic).GetMethod("bTCWriteTable_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, EventArgs.Empty });

                float parallel = sdd.parallelResistor;
                // A bad rc1 next to a changed resistor must refuse the whole write, leaving the
                // resistor as it was.
                f("tbCalibrationParallelResistor").Text = (parallel + 1).ToString();
                f("tbCalibrationRc1").Text = "x";
                typeof(fDiagnostic).GetMethod("bCalibrationWrite_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, EventArgs.Empty });
                Assert.Equal(parallel, sdd.parallelResistor);
            }
            sdd.readE2ROM();
            // The model name sits at offset 256, the start of block 4.
            Assert.Equal("TC-K", System.Text.Encoding.ASCII.GetString(sdd.E2ROM, 256, 4));
            // With 4-byte values from 276 (256 + 20): offset 320 is (320-276)/4 = 11, holding
            // 1011, and 444 is 42, holding 1042, the last row.
            Assert.Equal(new[] { 1000, 1011, 1042 }, new[] { 256 + 20, 320, 384 + 60 }.Select(o => BitConverter.ToInt32(sdd.E2ROM, o)));
        }
        finally { c.getReaderPort().close(); logger.Kill(); logger.WaitForExit(); }
    }

    // Connect on the main window links the logger and shows its serial, type and temperature;
    // Unlink drops it; with no logger answering, Connect shows the no-device error.
    [Fact]
    public void MainWindowLinksAndUnlinksTheLogger()
    {
        System.Configuration.ApplicationSettingsBase s = TestPlaces.Settings();
        // A check time of now keeps the main window from looking for updates.
        s["LastUpdateCheck"] = DateTime.Now;
        s.Save();
        Process logger = StartLogger("7538");
        fSterilDisk f = new fSterilDisk();
        // Reads the form's private control fields by name.
        Func<string, Control> c = n => (Control)typeof(fSterilDisk).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        try
        {
            f.Show();
            ((Button)c("bConnect")).PerformClick();
            Assert.StartsWith("SterilDisk (1000012345)", c("lType").Text);
            Assert.EndsWith("°C", c("lTemp").Text);
            Assert.True(c("bStart").Enabled);
            ((Button)c("bConnect")).PerformClick();
            Assert.False(c("bStart").Enabled);
            ((Button)c("bConnect")).PerformClick();
            Assert.True(c("bStart").Enabled);
        }
        finally { logger.Kill(); logger.WaitForExit(); }

        // The linked logger stops answering: Download reports the failure and opens no data
        // window; the temperature reads time out until the logger is unlinked.
        bool dataShown = false;
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
        // Each tick closes any fData window and records that one opened.
        t.Tick += (o, e) => { foreach (Form d in Application.OpenForms.OfType<fData>().ToArray()) { dataShown = true; d.Close(); } };
        t.Start();
        ((Button)c("bDownload")).PerformClick();
        t.Stop();
        Assert.False(dataShown);
        Assert.True(c("lbError").Visible);
        MethodInfo tick = typeof(fSterilDisk).GetMethod("tGetTemp_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
        // Ticks at most five times, stopping once bStart is disabled.
        for (int i = 0; i < 5 && c("bStart").Enabled; i++)
            tick.Invoke(f, new object[] { null, EventArgs.Empty });
        Assert.False(c("bStart").Enabled);
        ((Button)c("bConnect")).PerformClick();
        Assert.True(c("lbError").Visible);
        Assert.False(c("bStart").Enabled);
        f.Close();
    }
}
