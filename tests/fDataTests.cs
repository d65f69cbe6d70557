/*
 * Tests of the fData mission window on devices built in memory. Mission encodes given Celsius
 * readings into a device's flash at 10 s intervals from 8:00, so every time and temperature is
 * known. Tests reload a saved .DAT, set markers through the context menu, and save notes. They
 * also check the marker figures, the F0 lethality against the device's own computation, the CSV
 * export, and that table printing reports more pages until every row is out.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SterilDisk;
using ZalnoTec;
using Xunit;

namespace Tests
{
    public class fDataTests
    {
        /// <summary>
        /// Mission sets the epoch to this date and the start to 8 * 3600 s, so reading i falls at
        /// Start + 10·i seconds.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 3, 2, 8, 0, 0);

        // A mission of decimal-count readings (tenths of a degree + 274), period 10 s, tick 1
        internal static SterilDiskDevice Mission(params double[] celsius)
        {
            // Each reading is stored as a little-endian ushort at offset 2·i, equal to round((°C +
            // 274) * 10); for example, 121 °C is stored as 3950.
            SterilDiskDevice SDD = new SterilDiskDevice(true, false);
            SDD.serial = 1000012345;
            SDD.model = SterilDiskDevice.DECIMAL_COUNT;
            SDD.e2romSize = 1024;
            SDD.E2ROM = new byte[1024];
            // coeffsFromE2ROM reads back the 1.0 written at offset 28 as rc0, which the header
            // names the tick.
            BitConverter.GetBytes(1f).CopyTo(SDD.E2ROM, 28); // rc0
            SDD.coeffsFromE2ROM();
            // Two trailing 0xFF bytes follow the readings. TotalAcq alone gives the count of valid
            // ones.
            SDD.flashSize = (uint)(2 * celsius.Length + 2);
            SDD.FLASH = Enumerable.Repeat((byte)0xFF, (int)SDD.flashSize).ToArray();
            for (int i = 0; i < celsius.Length; i++)
                BitConverter.GetBytes((ushort)Math.Round((celsius[i] + 274) * 10)).CopyTo(SDD.FLASH, 2 * i);
            SDD.TotalAcq = (uint)celsius.Length;
            SDD.currentMission.period = 10;
            SDD.currentMission.epoch = Start.Date;
            SDD.currentMission.start = 8 * 3600;
            return SDD;
        }

        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "fdata" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Expected F0 of one reading: the 10 s period in minutes times 10^((T − 121)/10). A
        /// reading of 121 °C gives 1/6, and 122 °C gives about 0.2098.
        /// </summary>
        static double F0(double c) { return 10 / 60.0 * Math.Pow(10, (c - 121) / 10); }

        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        [Fact]
        public void SavedDatOpensWithTableMarkersSaveExportAndPrint()
        {
            string dir = TempDir();
            // Save writes a single .DAT into the empty folder, and Single checks that there is
            // exactly one.
            Mission(100, 121, 122, 121, 110, 90).Save(dir, false);
            string file = Directory.GetFiles(dir, "*.DAT").Single();
            SterilDiskDevice sdd = new SterilDiskDevice(true, false);
            Assert.True(sdd.Load(file));

            fData fd = new fData(sdd, TEMPMODE.CELSIUS, dir, true, 10, 121, dir, "H1", "", "", 100, false, false);
            // Show followed by DoEvents lets the form's Load handler fill lvData.
            fd.Show();
            Application.DoEvents();
            ListView lv = Find<ListView>(fd, "lvData");
            Assert.Equal(6, lv.Items.Count);
            // Row 1 is the second reading: 10 s after Start, at 121 °C.
            Assert.Equal(Start.AddSeconds(10).ToString(), lv.Items[1].Text);
            Assert.Equal(new TEMPERATURE(121).ToString(TEMPMODE.CELSIUS), lv.Items[1].SubItems[1].Text);

            // Row 1 with miFirst sets the Start marker and row 4 with miLast sets Stop. bSave then
            // writes markers and notes into the file, which is reloaded into a fresh device.
            lv.Items[1].Selected = true;
            lv.ContextMenuStrip.Items["miFirst"].PerformClick();
            lv.Items[1].Selected = false;
            lv.Items[4].Selected = true;
            lv.ContextMenuStrip.Items["miLast"].PerformClick();
            Find<TextBox>(fd, "tbNotes").Text = "ciclo 7";
            Find<Button>(fd, "bSave").PerformClick();

            SterilDiskDevice saved = new SterilDiskDevice(true, false);
            saved.Load(file);
            Assert.Equal(Start.AddSeconds(10), saved.Markers.Start.When);
            Assert.Equal(Start.AddSeconds(40), saved.Markers.Stop.When);
            // The figures cover rows 1 to 3 only, 121, 122 and 121 °C. The 110 °C reading at the
            // Stop marker is counted in none of them.
            Assert.Equal(121, saved.Markers.Min.c, 3);
            Assert.Equal(122, saved.Markers.Max.c, 3);
            Assert.Equal((121 + 122 + 121) / 3.0, saved.Markers.Avg, 3);
            Assert.Equal(F0(121) + F0(122) + F0(121), saved.Markers.F0, 3);
            Assert.Equal("ciclo 7", saved.PostMissionNotes);

            // the export confirms with a message box: close it
            Timer t = new Timer { Interval = 300 };
            // The export's message box runs its own message loop, so this timer still fires and
            // closes every form other than fd, letting PerformClick return.
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != fd).ToArray()) f.Close(); };
            t.Start();
            Find<Button>(fd, "bExport").PerformClick();
            t.Stop();
            // One "time;temperature" line per reading, six in all.
            string[] csv = File.ReadAllLines(Path.Combine(dir, "data_log.csv"));
            Assert.Equal(6, csv.Length);
            Assert.Equal(Start.ToString() + ";" + TEMPERATURE.ToShortString(100, TEMPMODE.CELSIUS), csv[0]);

            using (Bitmap b = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(b))
            {
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                fd.PrintMissionGraphPage(e);
                // The graph page is drawn first, then the table from the top margin. false means
                // no further page is needed, as all six rows fit.
                Assert.False(fd.PrintTable(e.MarginBounds.Top, e));
            }
            fd.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WithoutMarkersFiguresCoverTheMissionAndF0MatchesTheDevice()
        {
            string dir = TempDir();
            SterilDiskDevice SDD = Mission(90, 120, 123, 95);
            fData fd = new fData(SDD, TEMPMODE.FAHRENHEIT, dir, false, 10, 121, dir, "", "", "", 100, false, true);
            fd.fData_Load(null, null);

            // With no markers, the figures span all four readings: minimum 90, maximum 123 at 20
            // s, average (90 + 120 + 123 + 95) / 4 = 107.
            Assert.Equal(90, SDD.Markers.Min.c, 3);
            Assert.Equal(123, SDD.Markers.Max.c, 3);
            Assert.Equal(Start.AddSeconds(20), SDD.Markers.Max.w);
            Assert.Equal(107, SDD.Markers.Avg, 3);
            // readings below F0Min add nothing; the whole mission as fAnalysis computes it
            Assert.Equal(F0(120) + F0(123), SDD.Markers.F0, 6);
            // The device's own F0 over 0–40 s with z 10, reference 121 and minimum 100 gives the
            // same sum.
            Assert.Equal(SDD.F0(0, 40, 10, 121, 100), SDD.Markers.F0, 6);
            // a clock tick of 10 or above is in milliseconds, so 1000 is the same 1 s tick
            SDD.rc0 = 1000;
            fd.fData_Load(null, null);
            Assert.Equal(F0(120) + F0(123), SDD.Markers.F0, 6);

            // just downloaded: saved where the archive lists it
            ArchiveItem ai = new ArchiveItem(Directory.GetFiles(dir, "*.DAT").Single(), false);
            Assert.Equal(1000012345u, ai.Serial);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PrintTableReportsMorePagesUntilAllRowsArePrinted()
        {
            // 200 readings rising from 20 °C in 0.25 °C steps, too many rows for one page.
            fData fd = new fData(Mission(Enumerable.Range(0, 200).Select(i => 20.0 + i / 4.0).ToArray()), TEMPMODE.CELSIUS, "", true, 10, 121, "", "", "", "", 0, false, false);
            fd.fData_Load(null, null);
            using (Bitmap b = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(b))
            {
                // 12 px rows in a 960 px page, two columns: 200 rows take two pages
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 400, 960), new Rectangle(0, 0, 400, 960), null);
                // The same arguments give true and then false, so the form keeps its position in
                // the rows between calls.
                Assert.True(fd.PrintTable(0, e));
                Assert.False(fd.PrintTable(0, e));
            }
        }
    }
}
