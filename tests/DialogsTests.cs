/*
 * Tests two dialogs. The profile dialog only closes with OK once it has a name and a numeric
 * maximum. The online update test builds a 2.0 package of "DialogsTests" with TelnoNiaUpdate.Build
 * and serves it from an HttpListener on a free loopback port. It confirms that Check sees the
 * newer version, then lets a timer press Update in the OnlineUpdate dialog. Finally it checks that
 * the package's readme was extracted under the temp folder.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using SterilDisk;
using TelnoNia;
using Xunit;

namespace Tests
{
    public class DialogsTests
    {
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ProfileDialogRefusesEmptyNameAndNonNumericLimit()
        {
            using (fProfile f = new fProfile())
            {
                f.Show();
                Button ok = Find<Button>(f, "bOk");
                TextBox name = Find<TextBox>(f, "tbName"), maxT = Find<TextBox>(f, "tbMaxT");

                ok.PerformClick();
                // DialogResult stays None, meaning the dialog refused to close with an empty name.
                Assert.Equal(DialogResult.None, f.DialogResult);

                name.Text = "Steam";
                maxT.Text = "hot";
                ok.PerformClick();
                Assert.Equal(DialogResult.None, f.DialogResult);

                // Formatted with the current culture rather than written as a literal, so the
                // decimal separator matches the machine's setting.
                maxT.Text = (134.5).ToString();
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("Steam", f.Profile.Name);
                Assert.Equal(134.5, f.Profile.MaxT);
            }
        }

        [Fact]
        public void OnlineUpdateDownloadsAndExtractsTheNewVersion()
        {
            // A published version 2.0 of "DialogsTests", served on loopback
            string root = Path.Combine(Path.GetTempPath(), "DialogsTestsServer"), app = Path.Combine(root, "app");
            Directory.CreateDirectory(app);
            File.WriteAllText(Path.Combine(app, "readme.txt"), "2.0");
            // HttpListener prefixes must end in '/', which the trailing slash provides.
            string host = "http://127.0.0.1:" + TestPlaces.FreePort() + "/";
            TelnoNiaUpdate updater = new TelnoNiaUpdate("DialogsTests", new TelnoNiaUpdate.VersionNumber(1, 0, 0, 0));
            updater.host = new Uri(host);
            Directory.CreateDirectory(Path.Combine(root, updater.directory));
            Assert.True(updater.Build(new TelnoNiaUpdate.VersionNumber(2, 0, 0, 0), new TelnoNiaUpdate.VersionNumber(1, 0, 0, 0), app, true, Path.Combine(root, updater.directory), "New", host + updater.directory));
            HttpListener http = new HttpListener();
            http.Prefixes.Add(host);
            http.Start();
            // Serves each request by mapping its URL path onto root. Any failure, such as a
            // missing file or the listener closing, is swallowed so the loop only ends once
            // IsListening is false. As a background thread it cannot keep the test process alive.
            new Thread(() =>
            {
                while (http.IsListening)
                    try
                    {
                        HttpListenerContext c = http.GetContext();
                        byte[] b = File.ReadAllBytes(root + c.Request.Url.LocalPath);
                        c.Response.ContentLength64 = b.Length;
                        c.Response.OutputStream.Write(b, 0, b.Length);
                        c.Response.Close();
                    }
                    catch (Exception) { }
            }) { IsBackground = true }.Start();
            try
            {
                Assert.True(updater.Check());
                using (OnlineUpdate dialog = new OnlineUpdate(updater))
                {
                    System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                    t.Interval = 300;
                    int ticks = 0;
                    t.Tick += delegate
                    {
                        // Press Update once; give up after 20 s
                        if (ticks++ == 0) Find<Button>(dialog, "bUpdate").PerformClick();
                        else if (ticks > 60) dialog.Close();
                    };
                    t.Start();
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                    t.Stop();
                }
                // GetTempPath ends with a separator, so concatenating gives
                // <temp>/DialogsTests_2_0_0_0, where "2.0" is the published readme's text.
                Assert.Equal("2.0", File.ReadAllText(Path.Combine(Path.GetTempPath() + "DialogsTests_2_0_0_0", "readme.txt")));
            }
            finally
            {
                // Closing the listener makes GetContext throw and IsListening false, which ends
                // the serving thread.
                http.Close();
            }
        }
    }
}
