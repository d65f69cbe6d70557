/*
 * A class fixture starts a Python HTTP server and a pyftpdlib FTP server on free loopback ports.
 * Both serve one new temporary folder. It then saves configuration for the update, calibration and
 * FTP connectors under one application name, so later instances built with that name reach those
 * servers. xUnit builds the fixture once and hands it to the test class, and each test publishes
 * by writing files under Root before calling a connector. Dispose stops both servers and removes
 * the folder.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using TelnoNia;
using Xunit;

// An HTTP and an FTP server on loopback serving one folder; the connectors of the application
// "TelnoNiaTests" are pointed at them through their own XML configuration.
public class TelnoNiaServers : IDisposable
{
    public const string App = "TelnoNiaTests";
    /// <summary>
    /// The GUID suffix gives each fixture its own folder. Anything written here is at once visible
    /// through both servers.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "telnonia" + Guid.NewGuid().ToString("N"));
    readonly Process http, ftp;

    public TelnoNiaServers()
    {
        Directory.CreateDirectory(Root);
        // FreePort stops its listener before returning, so each port is only released, not
        // reserved, until the server started next binds it.
        int httpPort = TestPlaces.FreePort(), ftpPort = TestPlaces.FreePort();
        http = Start("-m http.server " + httpPort + " --bind 127.0.0.1 --directory " + Root, httpPort);
        // The -w flag lets the FTP account write, which the upload test needs. The user and
        // password here match the login and password given to the FTP connector below.
        ftp = Start("-m pyftpdlib -i 127.0.0.1 -p " + ftpPort + " -w -d " + Root + " -u telnonia -P telnonia", ftpPort);
        // Saving here is what points the connectors at loopback: a later new TelnoNiaHTTP subclass
        // or TelnoNiaFTP with the same name reads these values back, as the configuration test
        // checks for the password.
        foreach (TelnoNiaHTTP c in new TelnoNiaHTTP[] { new TelnoNiaUpdate(App), new TelnoNiaCalibration(App) })
        {
            c.host = new Uri("http://127.0.0.1:" + httpPort + "/");
            c.SaveConfiguration();
        }
        TelnoNiaFTP f = new TelnoNiaFTP(App);
        f.host = new Uri("ftp://127.0.0.1:" + ftpPort + "/");
        f.login = f.password = "telnonia";
        f.SaveConfiguration();
    }

    static Process Start(string args, int port)
    {
        Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3", args) { UseShellExecute = false });
        // Tries a TCP connect up to 100 times at 100 ms, about 10 s in all. If the server never
        // answers, the process is still returned and the tests fail at their first request.
        for (int i = 0; i < 100; i++)
            try { new TcpClient("127.0.0.1", port).Close(); break; }
            catch (SocketException) { Thread.Sleep(100); }
        return p;
    }

    public void Dispose()
    {
        // Both servers are killed before their folder is deleted.
        http.Kill();
        ftp.Kill();
        Directory.Delete(Root, true);
    }
}

public class TelnoNiaTests : IClassFixture<TelnoNiaServers>
{
    readonly TelnoNiaServers servers;

    public TelnoNiaTests(TelnoNiaServers servers) { this.servers = servers; }

    static TelnoNiaUpdate.VersionNumber V(int minor) { return new TelnoNiaUpdate.VersionNumber(1, minor, 0, 0); }

    // Publishes version 1.2 (minimum 1.1) of an application whose Setup.exe notes its start, then
    // takes it as a 1.1 client does.
    [Fact]
    public void UpdateBuildCheckDownloadExtractAndStart()
    {
        SynchronizationContext.SetSynchronizationContext(null); // download completion on the pool, as in a console
        string app = Path.Combine(servers.Root, "app");
        Directory.CreateDirectory(app);
        CompilerParameters cp = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(app, "Setup.exe") };
        // The compiled Setup.exe writes an empty file at its own path plus ".log", so the test can
        // tell that it ran from the folder it was extracted to.
        new CSharpCodeProvider().CompileAssemblyFromSource(cp, "class S { static void Main() { System.IO.File.WriteAllText(System.Reflection.Assembly.GetEntryAssembly().Location + \".log\", \"\"); } }");
        TelnoNiaUpdate update = new TelnoNiaUpdate(TelnoNiaServers.App, V(1));
        // The package goes under Root at the connector's directory, the same place as the URL
        // built from host and directory that Build receives.
        string published = Path.Combine(servers.Root, update.directory);
        Directory.CreateDirectory(published);

        // Packages the app folder as version 1.2 with minimum 1.1 and notes "a\nb". The next line
        // shows the package is named after the application with .zip.
        Assert.True(update.Build(V(2), V(1), app, true, published, "a\nb", new Uri(update.host, update.directory).ToString()));
        Assert.True(File.Exists(Path.Combine(published, TelnoNiaServers.App + ".zip")));
        // Check is false for a client already at 1.2 and for one below the minimum, and true for
        // the 1.1 client that will download.
        Assert.False(new TelnoNiaUpdate(TelnoNiaServers.App, V(2)).Check());
        Assert.False(new TelnoNiaUpdate(TelnoNiaServers.App, V(0)).Check()); // below the minimum required
        Assert.True(update.Check());
        Assert.True(update.StartDownloadLastVersion());
        // The download runs asynchronously, so this waits up to about 10 s for DownloadDone.
        for (int i = 0; i < 100 && !update.DownloadDone; i++)
            Thread.Sleep(100);
        update.LastVersionInfo.Size++; // a package of another size than the version file gives
        Assert.False(update.ExtractDownloadedLastVersion());
        // With the size restored, extraction succeeds, showing the earlier failure came only from
        // the size mismatch.
        update.LastVersionInfo.Size--;
        Assert.True(update.ExtractDownloadedLastVersion());
        // Extracted to the temp folder joined directly with the name and dotted version as
        // underscores, for example TelnoNiaTests_1_2_0_0.
        string setup = Path.Combine(Path.GetTempPath() + TelnoNiaServers.App + "_1_2_0_0", "Setup.exe");
        Assert.Equal(File.ReadAllBytes(Path.Combine(app, "Setup.exe")), File.ReadAllBytes(setup));
        // Update starts the extracted Setup.exe, and the test polls up to about 10 s for the .log
        // it writes.
        Assert.True(update.Update());
        for (int i = 0; i < 100 && !File.Exists(setup + ".log"); i++)
            Thread.Sleep(100);
        Assert.True(File.Exists(setup + ".log"));
    }

    [Fact]
    public void CalibrationGetKeepsOnlyAFileOfThatSerial()
    {
        TelnoNiaCalibration calibration = new TelnoNiaCalibration(TelnoNiaServers.App);
        string dir = Path.Combine(servers.Root, calibration.directory);
        Directory.CreateDirectory(dir);
        // Both files hold the bytes of serial 12345. get returns a local path for 12345.zip, whose
        // name and content agree, and an empty string for 54321.zip, whose content holds another
        // serial.
        File.WriteAllBytes(Path.Combine(dir, "12345.zip"), BitConverter.GetBytes(12345u));
        File.WriteAllBytes(Path.Combine(dir, "54321.zip"), BitConverter.GetBytes(12345u));

        Assert.Equal(12345u, BitConverter.ToUInt32(File.ReadAllBytes(calibration.get("12345")), 0));
        Assert.Equal("", calibration.get("54321"));
        Assert.Equal("", calibration.get("99999")); // not on the server
    }

    [Fact]
    public void FtpUploadPutsFileOnServer()
    {
        TelnoNiaFTP ftp = new TelnoNiaFTP(TelnoNiaServers.App);
        string local = Path.GetTempFileName();
        byte[] bytes = new byte[256];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = (byte)i;
        File.WriteAllBytes(local, bytes);
        Directory.CreateDirectory(Path.Combine(servers.Root, ftp.directory));

        // Upload returns the remote URI host + directory + "/report.bin". The bytes 0 to 255 are
        // then compared with the copy on the server's disk.
        Assert.Equal(new Uri(ftp.host, ftp.directory + "/report.bin"), ftp.Upload(local, "report.bin"));
        Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(servers.Root, ftp.directory, "report.bin")));
    }

    [Fact]
    public void ConfigurationLoadsBackWithSameHash()
    {
        // A separate application name keeps this test from overwriting the fixture's loopback
        // configuration for App.
        TelnoNiaFTP saved = new TelnoNiaFTP(TelnoNiaServers.App + "Configuration");
        saved.host = new Uri("ftp://127.0.0.1:2121/");
        saved.password = "secret";
        Assert.True(saved.SaveConfiguration());
        TelnoNiaFTP loaded = new TelnoNiaFTP(TelnoNiaServers.App + "Configuration");

        Assert.Equal("secret", loaded.password);
        // The hash is equal after reloading and changes once directory differs. A missing file
        // makes LoadConfiguration return false.
        Assert.Equal(saved.ConfigurationHash(), loaded.ConfigurationHash());
        loaded.directory = "other";
        Assert.NotEqual(saved.ConfigurationHash(), loaded.ConfigurationHash());
        Assert.False(loaded.LoadConfiguration(Path.Combine(servers.Root, "none.xml")));
    }

    [Fact]
    public void VersionInfoControlShowsVersionSizeAndNotes()
    {
        TelnoNiaUpdate.VersionInfo info = new TelnoNiaUpdate.VersionInfo();
        info.Version = V(2);
        // 3u << 20 is 3,145,728 bytes, shown as "3 Mb".
        info.Size = 3u << 20;
        info.Notes = "a\nb";
        TelnoNiaUpdateVersionInfo control = new TelnoNiaUpdateVersionInfo();
        control.Set(info);

        Assert.Equal("Version:", control.Controls["lTelnoNiaUpdateVersionTitle"].Text);
        Assert.Equal("1.2.0.0", control.Controls["lTelnoNiaUpdateVersionValue"].Text);
        Assert.Equal("3 Mb", control.Controls["lTelnoNiaUpdateSizeValue"].Text);
        // The notes box is found with a recursive search. The notes "a\nb" come out as two lines.
        Assert.Equal(new[] { "a", "b" }, ((TextBox)control.Controls.Find("tbTelnoNiaUpdateReleaseNoteTitle", true)[0]).Lines);
    }
}
