/*
 * Tests the archive and analysis forms and SterilDiskAnalysis on missions that are either saved to
 * a temporary data folder from the device's sample calibration data or built in memory from
 * decimal-count readings. The archive test drives the forms end to end, while the other tests call
 * SterilDiskAnalysis and fAnalysis directly. A WinForms timer answers any dialog that opens
 * modally, capturing the forms it needs for later checks. Chart renderings are compared as PNG
 * bytes to prove that zoom changes the picture and unzoom restores it.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SterilDisk;
using ZalnoTec;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit does not run tests of the same collection in parallel, so these forms never share the
    /// UI with another "Windows" test.
    /// </summary>
    [Collection("Windows")]
    public class AnalysisTests
    {
        /// <summary>
        /// Searches all nested controls; indexing [0] throws when no control has that name, which
        /// fails the test on a renamed control.
        /// </summary>
        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        // A mission cut from the device's fake calibration data (ramps and plateaus 20..140 °C),
        // with the default coefficients written into the E2ROM image so that Load reads them back
        static void Fake(string dir, uint serial, int from, int to, DateTime start)
        {
            SterilDiskDevice d = new SterilDiskDevice(true, false);
            d.type = SterilDiskDeviceType.STERILDISK;
            d.sampleCalibrationData();
            d.serial = serial;
            float[] k = { d.parallelResistor, d.comparisonResistor, d.ntcA, d.ntcB, d.ntcC, d.ntcD, d.rc0, d.rc1, d.rc2, d.rc3 };
            for (int i = 0; i < k.Length; i++)
                BitConverter.GetBytes(k[i]).CopyTo(d.E2ROM, 4 + 4 * i);
            // Copies readings from..to into an erased 0xFF flash, so the mission holds to - from
            // readings: 9500..9800 copies bytes 19000..19599 to offset 0, giving 300 readings.
            byte[] flash = Enumerable.Repeat((byte)0xFF, d.FLASH.Length).ToArray();
            Array.Copy(d.FLASH, 2 * from, flash, 0, 2 * (to - from));
            d.FLASH = flash;
            d.currentMission.period = 10;
            d.currentMission.epoch = start;
            d.Save(dir, false);
        }

        // Decimal-count readings (tenths of a degree + 274), period 10 s; zero clock coefficients
        // make each reading last 10.24 s
        static SterilDiskDevice Mission(uint serial, DateTime start, params double[] celsius)
        {
            SterilDiskDevice d = new SterilDiskDevice(true, false);
            d.serial = serial;
            d.model = SterilDiskDevice.DECIMAL_COUNT;
            // Room for every reading plus one more 2-byte slot that stays zero.
            d.FLASH = new byte[2 * celsius.Length + 2];
            for (int i = 0; i < celsius.Length; i++)
                BitConverter.GetBytes((ushort)Math.Round((celsius[i] + 274) * 10)).CopyTo(d.FLASH, 2 * i);
            d.TotalAcq = (uint)celsius.Length;
            d.currentMission.period = 10;
            d.currentMission.epoch = start;
            return d;
        }

        /// <summary>
        /// Renders the chart through its print path into a fixed 600x400 bitmap and returns the PNG
        /// bytes, so two renderings can be compared exactly; dynamic binds the chart's members at
        /// run time.
        /// </summary>
        static byte[] Paint(dynamic chart)
        {
            using (Bitmap b = new Bitmap(600, 400))
            using (MemoryStream m = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(b))
                    chart.Printing.PrintPaint(g, new Rectangle(0, 0, 600, 400));
                b.Save(m, ImageFormat.Png);
                return m.ToArray();
            }
        }

        [Fact]
        public void ArchiveOpensTwoMissionsInAnalysisWithLinesMinMaxZoomAndPrint()
        {
            string dir = Path.Combine(Path.GetTempPath(), "analysis" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Fake(dir, 1000000123, 9500, 9800, new DateTime(2024, 3, 4, 9, 0, 0));   // 131 → 140 °C
            Fake(dir, 1000000456, 0, 300, new DateTime(2024, 3, 4, 9, 30, 0));     // 20 → 24 °C
            // DataPath is saved before fArchive is created, so the archive lists only the missions
            // written to this folder.
            ApplicationSettingsBase s = TestPlaces.Settings();
            s["DataPath"] = dir;
            s["TempMode"] = 0;
            s["PrintTable"] = false;
            s.Save();

            fAnalysis fa = null;
            PrintDocument doc = null;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
            // The timer ticks on the UI thread while modal dialogs run their own message loops,
            // which is what lets it reach them. The fAnalysis branch comes before the AcceptButton
            // branch so that form is captured and closed rather than accepted. ToArray copies the
            // list because closing a form changes OpenForms during the loop.
            t.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is fAnalysisType) Find<Button>(f, "btnAccept").PerformClick();
                    else if (f is fAnalysis && fa == null) { fa = (fAnalysis)f; f.Close(); }
                    else if (f is PrintPreviewDialog) { doc = ((PrintPreviewDialog)f).Document; f.Close(); }
                    else if (f.AcceptButton != null) f.AcceptButton.PerformClick();
            };
            t.Start();
            using (fArchive archive = new fArchive(false))
            {
                archive.Show();
                ListBox lb = Find<ListBox>(archive, "lbArchive");
                Assert.Equal(2, lb.Items.Count);
                lb.SetSelected(0, true);
                lb.SetSelected(1, true);
                // Accepting opens the analysis-type dialog and then fAnalysis modally; the timer
                // accepts the first and closes the second, so this call returns with fa set.
                Find<Button>(archive, "btnAccept").PerformClick();
            }
            // Reopens the captured fAnalysis non-modally; DoEvents lets it lay out and fill the
            // chart before it is inspected.
            fa.Show();
            Application.DoEvents();

            // a line per logger, every reading on it
            dynamic chart = Find<Control>(fa, "chart1");
            Assert.Equal(2, (int)chart.Series.Count);
            for (int i = 0; i < 2; i++)
            {
                // The series name is the serial padded to ten digits, for example 0001000123.
                Assert.Equal(fa.SDA.SDL[i].serial.ToString("0000000000"), (string)chart.Series[i].Name);
                Assert.Equal((int)fa.SDA.SDL[i].TotalAcq, (int)chart.Series[i].Points.Count);
            }

            // the highest and lowest reading of both, their logger and when they were taken
            TEMPERATURE max = null, min = null;
            uint maxS = 0, minS = 0;
            foreach (SterilDiskDevice d in fa.SDA.SDL)
                for (int i = 0; i < d.TotalAcq; i++)
                {
                    // Recomputes the extremes independently, taking reading i at epoch + i * 10.24
                    // s; strict comparisons keep the first reading of a tie.
                    TEMPERATURE r = new TEMPERATURE(d.currentMission.epoch.AddSeconds(i * 10.24), d.countsToCelsius(d.getLoggedReading((ushort)i)));
                    if (max == null || r.c > max.c) { max = r; maxS = d.serial; }
                    if (min == null || r.c < min.c) { min = r; minS = d.serial; }
                }
            Assert.Equal(1000000123u, maxS);
            // Precision 0 compares after rounding to whole degrees, since sample readings are not
            // exactly 140 or 20.
            Assert.Equal(140, max.c, 0);
            Assert.Equal(1000000456u, minS);
            Assert.Equal(20, min.c, 0);
            Assert.Equal(max.ToString(TEMPMODE.CELSIUS), Find<Label>(fa, "lMaxT").Text);
            Assert.Equal(maxS.ToString(), Find<Label>(fa, "lMaxS").Text);
            Assert.Equal(max.w.ToString(), Find<Label>(fa, "lMaxW").Text);
            Assert.Equal(min.ToString(TEMPMODE.CELSIUS), Find<Label>(fa, "lMinT").Text);
            Assert.Equal(minS.ToString(), Find<Label>(fa, "lMinS").Text);
            Assert.Equal(min.w.ToString(), Find<Label>(fa, "lMinW").Text);

            // zoom on rows of the second logger's table, then back
            byte[] whole = Paint(chart);
            // Index 1 shows the second selected logger, whose table has one row per reading (300).
            Find<ComboBox>(fa, "cbData").SelectedIndex = 1;
            ListView lv = Find<ListView>(fa, "lvData");
            Assert.Equal(300, lv.Items.Count);
            lv.Items[0].Selected = lv.Items[30].Selected = true;
            lv.ContextMenuStrip.Items["zoomToolStripMenuItem"].PerformClick();
            Assert.NotEqual(whole, Paint(chart));
            lv.ContextMenuStrip.Items["unzoomToolStripMenuItem"].PerformClick();
            // Unzoom must restore a byte-identical rendering, not merely a different one.
            Assert.Equal(whole, Paint(chart));

            // print preview: the summary page, then a page per logger
            Find<Button>(fa, "bPrint").PerformClick();
            t.Stop();
            // A PreviewPrintController collects pages without a printer: one summary page plus one
            // page per logger gives 3.
            PreviewPrintController pc = new PreviewPrintController();
            doc.PrintController = pc;
            doc.Print();
            Assert.Equal(3, pc.GetPreviewPageInfo().Length);
            fa.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ArchiveListsSerialsInNumberOrderThenByStart()
        {
            string dir = Path.Combine(Path.GetTempPath(), "archive" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            DateTime t = new DateTime(2024, 3, 4, 9, 0, 0);
            // Saved out of order; the expected listing sorts serials as numbers, so 999999999
            // precedes 1000000000 although it would follow it as text, and equal serials are
            // ordered by start time.
            Fake(dir, 1000000000, 0, 10, t);
            Fake(dir, 999999999, 0, 10, t.AddHours(1));
            Fake(dir, 999999999, 0, 10, t);
            ApplicationSettingsBase s = TestPlaces.Settings();
            s["DataPath"] = dir;
            s.Save();
            using (fArchive archive = new fArchive(false))
                Assert.Equal(new[] { "999999999 " + t, "999999999 " + t.AddHours(1), "1000000000 " + t },
                    Find<ListBox>(archive, "lbArchive").Items.Cast<ArchiveItem>().Select(a => a.Serial + " " + a.Start));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AnalyseFindsMinAndMaxAcrossLoggersWithTheirTime()
        {
            DateTime start = new DateTime(2024, 1, 1, 8, 0, 0);
            SterilDiskAnalysis sda = new SterilDiskAnalysis(SterilDiskAnalysis.AnalysisType.TIME);
            // The first logger's maximum of 121 occurs at indices 1 and 3, so index 1 at start +
            // 10.24 s is expected. The second logger's minimum of 80 occurs at indices 2 and 3, so
            // index 2 at start + 1 h + 20.48 s is expected.
            sda.Add(Mission(1000000001, start, 90, 121, 95, 121));
            sda.Add(Mission(1000000002, start.AddHours(1), 100, 120, 80, 80));
            sda.Analyse();
            // ties keep the earlier reading
            Assert.Equal(1000000001u, sda.Max.sd.serial);
            // Precision 3 suffices because decimal counts store exact tenths of a degree.
            Assert.Equal(121, sda.Max.value.c, 3);
            Assert.Equal(start.AddSeconds(10.24), sda.Max.value.w);
            Assert.Equal(1000000002u, sda.Min.sd.serial);
            Assert.Equal(80, sda.Min.value.c, 3);
            Assert.Equal(start.AddHours(1).AddSeconds(2 * 10.24), sda.Min.value.w);
        }

        [Fact]
        public void TemperatureAnalysisStartsEachLineAtTheThresholdCrossing()
        {
            DateTime start = new DateTime(2024, 1, 1, 8, 0, 0);
            fAnalysis fa = new fAnalysis(TEMPMODE.CELSIUS, 10, 121, 0, "", "", "");
            fa.SDA = new SterilDiskAnalysis(SterilDiskAnalysis.AnalysisType.TEMP);
            fa.SDA.SetTemperatureTreshold(121);
            fa.SDA.Add(Mission(1000000001, start, 100, 110, 125, 130, 120));
            // This logger never rises above 121, so its chart line is expected to stay empty.
            SterilDiskDevice second = Mission(1000000002, start, 100, 110);
            second.rc0 = 1024; // a clock tick of 10 or above is in milliseconds
            fa.SDA.Add(second);
            fa.Show();
            Application.DoEvents();

            // readings at or below the threshold count neither as min nor as max
            Assert.Equal(125, fa.SDA.Min.value.c, 3);
            Assert.Equal(130, fa.SDA.Max.value.c, 3);
            // the line starts at time zero on the threshold, then runs from the interpolated
            // crossing (110 → 125 crosses 121 at 11/15 of the step), every reading after it shown
            dynamic chart = Find<Control>(fa, "chart1");
            Assert.Equal(0, (int)chart.Series[1].Points.Count);
            dynamic p = chart.Series[0].Points;
            Assert.Equal(4, (int)p.Count);
            Assert.Equal(0, (double)p[0].XValue);
            Assert.Equal(121, (double)p[0].YValues[0]);
            // X is in days, so one 10.24 s step is 10.24 / 86400. The crossing lies 11/15 of the
            // way from reading 1 to reading 2, so reading 2 (125) is plotted 4/15 step after it,
            // followed by 130 and 120.
            double step = 10.24 / 86400, x = step * 4 / 15;
            double[] expect = { x, x + step, x + 2 * step };
            for (int i = 0; i < 3; i++)
                Assert.Equal(expect[i], (double)p[i + 1].XValue, 6);
            Assert.Equal(120, (double)p[3].YValues[0], 3);
            Find<ComboBox>(fa, "cbData").SelectedIndex = 1;
            // The second row of the table selected by index 1 must be stamped 10.24 s after start.
            Assert.Equal(start.AddSeconds(10.24).ToString(), Find<ListView>(fa, "lvData").Items[1].Text);
            fa.Close();
        }
    }
}
