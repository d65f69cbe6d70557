using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SterilDisk;
using Xunit;

namespace Tests
{
    [Collection("Windows")]
    public class StartTests
    {
        // The main window starts on a data folder holding one profile and an empty export folder
        // setting: the settings are upgraded once, the export folder becomes the common
        // application data folder, the language is applied and the profile is loaded. Close ends it.
        [Fact]
        public void StartSetsFoldersLanguageAndProfiles()
        {
            string data = Path.Combine(Path.GetTempPath(), "start" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            PROFILES.PROFILES profiles = new PROFILES.PROFILES();
            profiles.Add(new PROFILES.PROFILE("Steam", 134, 3));
            profiles.Save(data);
            ApplicationSettingsBase s = (ApplicationSettingsBase)typeof(fSterilDisk).Assembly.GetType("SterilDisk.Properties.Settings").GetProperty("Default").GetValue(null, null);
            s["DataPath"] = data;
            s["ExportPath"] = "";
            s["Language"] = 1;
            s["CallUpgrade"] = true;
            // Checked this week already, as the program saves it, so no update check goes out.
            s["LastUpdateCheck"] = DateTime.Now;
            s.Save();
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            try
            {
                fSterilDisk f = new fSterilDisk();
                f.Show();
                Application.DoEvents();
                s.Reload();
                string common = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZalnoTec", "SterilDisk");
                Assert.Equal(data, s["DataPath"]);
                Assert.Equal(common, s["ExportPath"]);
                Assert.True(Directory.Exists(common));
                Assert.False((bool)s["CallUpgrade"]);
                Assert.Equal("it", Thread.CurrentThread.CurrentUICulture.Name);
                PROFILES.PROFILES loaded = (PROFILES.PROFILES)typeof(fSterilDisk).GetField("Profiles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal("Steam", loaded.Items[0].Name);
                ((Button)f.Controls["btnClose"]).PerformClick();
                Assert.True(f.IsDisposed);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
                s["Language"] = 0;
                s.Save();
            }
        }
    }
}
