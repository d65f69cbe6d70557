using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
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
            ApplicationSettingsBase s = TestPlaces.Settings();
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

        // The main window on a data folder; what runs opens modal windows, which are noted and closed.
        static List<Form> Opened(Action<fSterilDisk> run)
        {
            ApplicationSettingsBase s = TestPlaces.Settings();
            s["DataPath"] = Path.GetTempPath();
            s["LastUpdateCheck"] = DateTime.Now;
            s.Save();
            List<Form> opened = new List<Form>();
            using (fSterilDisk f = new fSterilDisk())
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 })
            {
                f.Show();
                t.Tick += (o, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m != f).ToArray()) { opened.Add(m); m.Close(); } };
                t.Start();
                run(f);
            }
            return opened;
        }

        static string SavedDat()
        {
            string dir = Path.Combine(Path.GetTempPath(), "drop" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            fDataTests.Mission(100, 121, 122, 121, 110, 90).Save(dir, false);
            return Directory.GetFiles(dir, "*.DAT").Single();
        }

        static DragEventArgs Drop(params string[] files)
        {
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        static void Raise(Control c, string name, EventArgs e)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        // Holds Shift down as far as Mono's X11 keyboard state goes, for Control.ModifierKeys.
        static void Shift(bool down)
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            ((byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard))[(int)Keys.ShiftKey] = (byte)(down ? 0x80 : 0);
            Assert.Equal(down ? Keys.Shift : Keys.None, Control.ModifierKeys);
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // A saved .DAT dropped on the main window opens fData on that mission; two files open nothing.
        [Fact]
        public void DroppedDatOpensItsMission()
        {
            string dat = SavedDat();
            List<Form> one = Opened(f => Raise(f, "OnDragDrop", Drop(dat)));
            Assert.IsType<fData>(Assert.Single(one));
            Assert.Equal(1000012345u, ((SterilDiskDevice)Field(one[0], "SDD")).serial);
            Assert.Equal(6u, ((SterilDiskDevice)Field(one[0], "SDD")).TotalAcq);

            Assert.Empty(Opened(f => { Raise(f, "OnDragDrop", Drop(dat, dat)); Application.DoEvents(); }));
        }

        // Shift-drop of a .DAT on INFO opens the diagnostic on that file; without Shift nothing opens.
        [Fact]
        public void ShiftDropOnInfoOpensDiagnostic()
        {
            string dat = SavedDat();
            Shift(true);
            try
            {
                List<Form> shifted = Opened(f => Raise((Control)Field(f, "bAbout"), "OnDragDrop", Drop(dat)));
                Assert.IsType<fDiagnostic>(Assert.Single(shifted));
                Assert.Equal(1000012345u, ((SterilDiskDevice)Field(shifted[0], "SDD")).serial);
            }
            finally
            {
                Shift(false);
            }
            Assert.Empty(Opened(f => { Raise((Control)Field(f, "bAbout"), "OnDragDrop", Drop(dat)); Application.DoEvents(); }));
        }

        // INFO without modifiers opens About with the program's version and company.
        [Fact]
        public void InfoOpensAboutWithVersionAndCompany()
        {
            List<Form> about = Opened(f => ((Button)Field(f, "bAbout")).PerformClick());
            Form a = Assert.IsType<fAbout>(Assert.Single(about));
            Assert.EndsWith(typeof(fAbout).Assembly.GetName().Version.ToString(), ((Label)Field(a, "lVersion")).Text);
            Assert.Equal("ZalnoTec", ((Label)Field(a, "lCompany")).Text);
        }
    }
}
