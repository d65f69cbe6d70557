using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SterilDisk;
using USBHID;
using Xunit;

namespace Tests
{
    public class RadioTests
    {
        /// <summary>
        /// Each call makes a new folder with a GUID in its name, so runs never share files.
        /// </summary>
        static string Dir()
        {
            string d = Path.Combine(Path.GetTempPath(), "radio" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        // Lets the form run until done holds, 15 s at most.
        static void Pump(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end && !done(); Thread.Sleep(20))
                Application.DoEvents();
        }

        // The dongle stand-in sends readings of two radio loggers; fRadio shows them with the
        // profile's alarm, records them to a .DRT in the data folder, and reopens the recording.
        [Fact]
        public void DongleReadingsShowAlarmAndAreRecordedToDrt()
        {
            int port = TestPlaces.FreePort();
            string root = TestPlaces.Root();
            Environment.SetEnvironmentVariable("HID_STANDIN_PORT", port.ToString());
            Assert.Empty(USB_HID.getHidDevices());

            ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3", Path.Combine(root, "stubs", "hid", "dongle.py") + " --interval 0.2");
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["HID_STANDIN_PORT"] = port.ToString();
            string data = Dir();
            using (Process dongle = Process.Start(psi))
            {
                try
                {
                    string[] paths = null;
                    for (int i = 0; i < 50 && (paths == null || paths.Length == 0); i++, Thread.Sleep(100))
                        paths = USB_HID.getHidDevices();
                    // Single throws unless exactly one device path was found.
                    USB_HID device = USB_HID.getDeviceFile(paths.Single());
                    HIDD_ATTRIBUTES a = device.getHidAttributes();
                    Assert.Equal(1240, a.VendorID);
                    Assert.Equal(65019, a.ProductID);

                    PROFILES.PROFILES profiles = new PROFILES.PROFILES();
                    // The asserts below expect the "Low" profile's name with OVERMAXT on the first
                    // logger's row.
                    profiles.Add(new PROFILES.PROFILE("Low", 0, 1000));
                    using (fRadio f = new fRadio(ZalnoTec.TEMPMODE.CELSIUS, device, data, data, 10, 121.1, profiles, "", "", "", false, 0))
                    {
                        f.Show();
                        ListView lv = (ListView)f.Controls.Find("lvLoggers", true)[0];
                        // Waits for both rows and a filled sixth column, since the alarm text
                        // comes after the first readings.
                        Pump(() => lv.Items.Count == 2 && lv.Items[0].SubItems.Count == 6 && lv.Items[0].SubItems[5].Text != "");
                        Assert.Equal(2, lv.Items.Count);
                        Assert.Contains("1200000101", lv.Items[0].Text);
                        Assert.Contains("Low OVERMAXT", lv.Items[0].SubItems[5].Text);
                    }
                }
                finally
                {
                    dongle.Kill();
                }
            }

            string drt = Directory.GetFiles(data, "*.DRT").Single();
            // Opening the recorded file with no device and null profiles must show both loggers
            // with an empty alarm column.
            using (fRadio f = new fRadio(ZalnoTec.TEMPMODE.CELSIUS, null, data, drt, 10, 121.1, null, "", "", "", false, 0))
            {
                f.Show();
                Application.DoEvents();
                ListView lv = (ListView)f.Controls.Find("lvLoggers", true)[0];
                // TrimStart drops leading zeros from the displayed serial before comparing.
                Assert.Equal(new[] { "1200000101", "1200000102" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text.TrimStart('0')).ToArray());
                Assert.Equal("", lv.Items[0].SubItems[5].Text);
            }
        }

        // Raising needs a value above its limit, temperature first; the alarm moves to F0/PU while
        // that is still over, and clears only when both are below.
        [Fact]
        public void AlarmRaisesMovesAndClears()
        {
            PROFILES.ALARM alarm = new PROFILES.ALARM(new PROFILES.PROFILE("P", 121, 10));
            DateTime t = DateTime.Now;
            // Each call moves t on by one second and uses it as the reading's time, so readings
            // arrive in order.
            Func<double, double, bool> check = (v, p) => alarm.Check(new Wireless.radioRead { when = t = t.AddSeconds(1), value = v, F0PU = p });

            // Values equal to both limits do not raise the alarm.
            Assert.False(check(121, 10));
            Assert.True(check(122, 11));
            Assert.Equal(PROFILES.ALARM.ALARMTYPE.OVERMAXT, alarm.Type);
            // True here reports the move from OVERMAXT to OVERMAXP while F0/PU is still over.
            Assert.True(check(120, 11));
            Assert.Equal(PROFILES.ALARM.ALARMTYPE.OVERMAXP, alarm.Type);
            // F0/PU equal to its limit is not below it, so nothing changes and false comes back.
            Assert.False(check(120, 10));
            Assert.True(check(120, 9));
            Assert.Equal(PROFILES.ALARM.ALARMTYPE.NONE, alarm.Type);
        }
    }
}
