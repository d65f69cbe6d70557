/*
 * Tests the calibration fits, reference temperatures, saved calibration data, the analysis profile
 * dialog and the manual recover dialog, each as its own xUnit fact. FakeData gives a logger object
 * filled with sample readings and a 10 s period, and both the fit test and the save test start
 * from it. The dialog tests show each form, find controls by name through Find, press buttons with
 * PerformClick, and read DialogResult to tell an accepted entry from a refused one. Tests that
 * make temporary files or folders delete them before they end.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SterilDisk;
using ZalnoTec;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these forms and the saved
    /// settings are not used by two tests at once.
    /// </summary>
    [Collection("Windows")]
    public class LibraryTests
    {
        /// <summary>
        /// Find searches the whole control tree and takes the first match, so a missing name throws
        /// an index error and a control of another type throws a cast error.
        /// </summary>
        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        /// <summary>
        /// sampleCalibrationData fills in the readings described above the fit test, and period 10
        /// is the divisor of 10 in the clock-fit formula there.
        /// </summary>
        static SterilDiskDevice FakeData()
        {
            SterilDiskDevice d = new SterilDiskDevice(true, false);
            d.type = SterilDiskDeviceType.STERILDISK;
            d.sampleCalibrationData();
            d.currentMission.period = 10;
            return d;
        }

        // The fake data plateaus at 20, 40 .. 140 °C; its clock bit runs 1 + T/300 times faster, so
        // the clock fit is 60/5 · (1 + T/300) / 10 = 1.2 + 0.004·T
        [Fact]
        public void CalibrationFitsRecoverTheFakeDataCoefficients()
        {
            SterilDiskDevice d = FakeData();
            SterilDiskCalibration cal = new SterilDiskCalibration(d);
            cal.getPointsForRc(600, 1.0, 5.0);
            // Six points come back, rounded to 40 through 140, so the first plateau at 20 gives no
            // RC point.
            Assert.Equal(new[] { 40, 60, 80, 100, 120, 140 }, cal.pointsForRC.Select(p => (int)Math.Round(p.temperature)));
            // an interval holding a single clock-bit change gives nothing to fit
            int k = Enumerable.Range(0, 10000).First(j => (d.getLoggedReading((ushort)j) & 1) == 0 && (d.getLoggedReading((ushort)(j + 1)) & 1) != 0);
            // The fit below must still give the expected coefficients with this extra point
            // present, which shows such an interval adds nothing to the fit.
            cal.pointsForRC.Add(new SterilDiskCalibrationPoint { start = k, stop = k + 1, temperature = 50 });
            cal.calibrateRCfromPoints();
            // The third argument is the number of decimal places compared, so rc0 must round to
            // 1.20 and rc1 to 0.0040.
            Assert.Equal(1.2, d.rc0, 2);
            Assert.Equal(0.004, d.rc1, 4);
            Assert.Equal(0, d.rc2, 5);

            // These are the starts of the seven plateaus. Each point keeps from 20 to 170 readings
            // past a start, away from the edges, and i=3 gives start 4380, readings 4400 to 4550
            // and 80 °C.
            int[] start = { 0, 780, 2580, 4380, 6180, 7980, 9780 };
            for (int i = 0; i < start.Length; i++)
                cal.addCalibrationPoint(new SterilDiskCalibrationPoint { start = start[i] + 20, stop = start[i] + 170, temperature = 20 + 20 * i });
            // Both resistors start away from their fitted values, so the asserts can only pass if
            // the NTC fit moves them to 0.2.
            d.parallelResistor = 0.3f;
            d.comparisonResistor = 0.1f;
            cal.calibrateNTCfromPoints(false);
            Assert.Equal(0.2, d.parallelResistor, 3);
            Assert.Equal(0.2, d.comparisonResistor, 3);
            // Reading start+100 lies mid-plateau, so with i=1 the reading at 880 must convert to
            // 40 °C to one decimal place.
            for (int i = 0; i < start.Length; i++)
                Assert.Equal(20 + 20 * i, d.countsToCelsius(d.getLoggedReading((ushort)(start[i] + 100))), 1);
        }

        // Reference temperatures logged once a minute; the logger's clock bit first rises at
        // reading 1, and each rise takes the next minute's reference
        [Fact]
        public void RealTemperaturesFollowTheReferenceFromTheFirstClockMark()
        {
            SterilDiskDevice d = new SterilDiskDevice(true, false);
            d.currentMission.period = 10;
            // Six readings alternate between 30000 and 30001, so the clock bit (bit 0) rises at
            // readings 1, 3 and 5.
            d.FLASH = new byte[14];
            for (int i = 0; i < 6; i++)
                BitConverter.GetBytes((ushort)(30000 + i % 2)).CopyTo(d.FLASH, 2 * i);
            d.TotalAcq = 6;
            string reference = Path.GetTempFileName();
            DateTime t0 = new DateTime(2024, 1, 1, 8, 0, 0);
            // Each record is a DateTime in ToBinary form followed by a double, one minute apart,
            // holding 20, 21, 22 and 23.
            using (BinaryWriter w = new BinaryWriter(File.Create(reference)))
                for (int m = 0; m < 4; m++)
                {
                    w.Write(t0.AddMinutes(m).ToBinary());
                    w.Write(20.0 + m);
                }
            SterilDiskCalibration cal = new SterilDiskCalibration(d);

            Assert.True(cal.loadRealTemperatures(reference));
            // The rises at readings 1, 3 and 5 take the references of minutes 0, 1 and 2, so 20,
            // 21 and 22, and the 23 of minute 3 is left over.
            Assert.Equal(new[] { 20.0, 21, 22 }, new[] { 1, 3, 5 }.Select(cal.getRealTemperature));
            File.Delete(reference);
        }

        [Fact]
        public void CustomerCalibrationDataComesBackFromItsFile()
        {
            string file = Path.GetTempFileName();
            CustomerCalibrationData data = new CustomerCalibrationData();
            data.SDD = FakeData();
            data.Reference.Add(new TEMPERATURE(new DateTime(2024, 5, 6, 7, 8, 9), 121.1));
            data.Notes = "bath 2";
            Assert.True(data.Save(file));
            CustomerCalibrationData back = CustomerCalibrationData.Load(file);
            Assert.Equal(data.SDD.FLASH, back.SDD.FLASH);
            Assert.Equal(data.SDD.TotalAcq, back.SDD.TotalAcq);
            Assert.Equal(121.1, back.Reference.Single().c);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), back.Reference.Single().w);
            Assert.Equal("bath 2", back.Notes);
            File.Delete(file);
            // Once the file is gone, Load returns null instead of throwing.
            Assert.Null(CustomerCalibrationData.Load(file));
        }

        [Fact]
        public void ProfileDialogAddsAnalysesThatSaveLoadAndShow()
        {
            string dir = Path.Combine(Path.GetTempPath(), "analyses" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ANALYSES analyses = new ANALYSES();
            analyses.Add(new ANALYSIS("Steam", "F0", 10, 121.1, 100));
            using (fAnalysisProfile f = new fAnalysisProfile("°C", analyses))
            {
                f.Show();
                Button ok = Find<Button>(f, "bOk");
                // A name differing from "Steam" only by case and a leading space is refused, so
                // the dialog stays open with DialogResult None.
                Find<TextBox>(f, "tbName").Text = " steam";
                ok.PerformClick();
                Assert.Equal(DialogResult.None, f.DialogResult);
                Find<TextBox>(f, "tbName").Text = "Dry";
                Find<TextBox>(f, "tbLabel").Text = "FH";
                Find<TextBox>(f, "tbZ").Text = "20";
                Find<TextBox>(f, "tbN").Text = "170";
                // A cutoff of 171 above N 170 is refused, and 160 below it is accepted on the next
                // click.
                Find<TextBox>(f, "tbCutoff").Text = "171";
                ok.PerformClick();
                Assert.Equal(DialogResult.None, f.DialogResult);
                Find<TextBox>(f, "tbCutoff").Text = "160";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                analyses.Add(f.analysis);
            }
            Assert.True(analyses.Save(dir));
            ANALYSES back = new ANALYSES();
            Assert.True(back.Load(dir));
            Assert.Equal(new[] { "Steam", "Dry" }, back.Items.Select(a => a.Name));
            // Loading from a folder that does not exist returns false and leaves both loaded items
            // in place.
            Assert.False(back.Load(Path.Combine(dir, "none")));
            Assert.Equal(2, back.Items.Count);

            // the profile named in the settings, or one made of the F0 settings
            ApplicationSettingsBase s = TestPlaces.Settings();
            // The setting " DRY " still picks "Dry", so the name match ignores case and
            // surrounding spaces.
            s["Analysis"] = " DRY ";
            s.Save();
            ANALYSIS dry = back.Get();
            Assert.Equal(new object[] { "FH", 20d, 170d, 160d }, new object[] { dry.Label, dry.Z, dry.N, dry.Cutoff });
            // With no profile called "Wet", Get returns one with an empty name whose Z comes from
            // the F0z setting.
            s["Analysis"] = "Wet";
            s["F0z"] = 10d;
            s.Save();
            Assert.Equal("", back.Get().Name);
            Assert.Equal(10, back.Get().Z);

            using (Form f = new Form())
            {
                ucAnalysisSmall small = new ucAnalysisSmall();
                f.Controls.Add(small);
                small.Set("°F", dry);
                Assert.Equal("FH", small.Controls.Find("gbAnalysis", true)[0].Text);
                Assert.Equal(new[] { "20", "170", "160", "°F" }, new[] { "tbZ", "tbN", "tbCutoff", "lZUnit" }.Select(n => small.Controls.Find(n, true)[0].Text));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ManualRecoverSplitsTheRateAndRefusesAZeroOne()
        {
            using (fManualRecover f = new fManualRecover(new DateTime(2024, 3, 4, 9, 30, 15), 93784))
            {
                f.Show();
                // 93784 s splits as 1 day (86400) + 2 h (7200) + 3 min (180) + 4 s, so the four
                // boxes show 1, 2, 3 and 4.
                Assert.Equal(new[] { "1", "2", "3", "4" }, new[] { "tbPDays", "tbPHours", "tbPMinutes", "tbPSec" }.Select(n => Find<TextBox>(f, n).Text));
                Assert.Equal(new DateTime(2024, 3, 4, 9, 30, 15), f.Start);
                // An empty day box counts as 0, so 0 days and 0 hours leave 3 min 4 s, which is
                // 184 s.
                Find<TextBox>(f, "tbPDays").Text = "";
                Find<TextBox>(f, "tbPHours").Text = "0";
                Assert.Equal(184u, f.Rate);
                Find<TextBox>(f, "tbPSec").Text = "x";
                // Text that is no number gives a Rate of 0, and the Accept click below is refused
                // while Rate is 0.
                Assert.Equal(0u, f.Rate);
                Button ok = Find<Button>(f, "btnAccept");
                ok.PerformClick();
                Assert.Equal(DialogResult.None, f.DialogResult);
                Find<TextBox>(f, "tbPSec").Text = "5";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(185u, f.Rate);
            }
        }
    }
}
