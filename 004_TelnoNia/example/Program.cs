/*
 * Drives the TelnoNia connectors end to end from the command line. It first saves the update,
 * calibration and FTP configurations so they point at loopback servers, then reloads the FTP
 * configuration and compares configuration hashes. Next it compiles a tiny Setup.exe and builds
 * version 1.1 of an application over 1.0. It then checks, downloads, extracts and runs the update,
 * queries two calibration files and uploads a file. Each wait polls for at most ten seconds, and a
 * form showing the last version information closes itself after three seconds.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using TelnoNia;

namespace TelnoNiaExample
{
    /// <summary>
    /// Runs the TelnoNia jobs against the servers of stubs/telnonia/servers.sh:
    /// Example.exe ROOT HTTP_PORT FTP_PORT
    /// </summary>
    class Program
    {
        const string App = "TelnoNiaExample";

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the form and control shown at the
        /// end.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Missing arguments throw IndexOutOfRangeException. The program writes files into this
            // folder and reads them back from it, each under a connector's directory.
            string root = args[0];
            // Point each connector at the loopback servers through its own XML configuration
            TelnoNiaUpdate update = new TelnoNiaUpdate(App);
            update.host = new Uri("http://127.0.0.1:" + args[1] + "/");
            update.SaveConfiguration();
            TelnoNiaCalibration calibration = new TelnoNiaCalibration(App);
            calibration.host = update.host;
            calibration.SaveConfiguration();
            TelnoNiaFTP saved = new TelnoNiaFTP(App);
            saved.host = new Uri("ftp://127.0.0.1:" + args[2] + "/");
            saved.login = "telnonia";
            saved.password = "telnonia";
            saved.SaveConfiguration();
            // A fresh instance reads what the lines above saved. The hashes are compared as Base64
            // strings because == on two byte arrays compares references, not contents.
            TelnoNiaFTP ftp = new TelnoNiaFTP(App);
            Console.WriteLine("Configuration loaded: " + ftp.host + ", same hash: " + (Convert.ToBase64String(ftp.ConfigurationHash()) == Convert.ToBase64String(saved.ConfigurationHash())));

            // Publish version 1.1 of an application whose Setup.exe notes that it was started
            string app = Path.Combine(Path.GetTempPath(), App);
            Directory.CreateDirectory(app);
            CompilerParameters setup = new CompilerParameters();
            setup.GenerateExecutable = true;
            setup.OutputAssembly = Path.Combine(app, "Setup.exe");
            // The compile result is not checked. Setup.exe writes a log beside its own location,
            // and the second wait below relies on that log to see that Update started it.
            new CSharpCodeProvider().CompileAssemblyFromSource(setup, "class Setup { static void Main() { System.IO.File.WriteAllText(System.Reflection.Assembly.GetEntryAssembly().Location + \".log\", \"Setup started\"); } }");
            File.WriteAllText(Path.Combine(app, "readme.txt"), "Version 1.1");
            update = new TelnoNiaUpdate(App, new TelnoNiaUpdate.VersionNumber(1, 0, 0, 0));
            string published = Path.Combine(root, update.directory);
            Directory.CreateDirectory(published);
            Console.WriteLine("Build: " + update.Build(new TelnoNiaUpdate.VersionNumber(1, 1, 0, 0), new TelnoNiaUpdate.VersionNumber(1, 0, 0, 0), app, true, published, "Faster download\nNew logo", new Uri(update.host, update.directory).ToString()) + ", " + string.Join(" ", Directory.GetFiles(published)));
            Console.WriteLine("Check from 1.1.0.0: " + new TelnoNiaUpdate(App, new TelnoNiaUpdate.VersionNumber(1, 1, 0, 0)).Check());
            Console.WriteLine("Check from 1.0.0.0: " + update.Check());
            Console.WriteLine("StartDownloadLastVersion: " + update.StartDownloadLastVersion());
            // Waits at most 100 × 100 ms = 10 s, then carries on whether or not the download
            // finished.
            for (int i = 0; i < 100 && !update.DownloadDone; i++)
                Thread.Sleep(100);
            // Directory.GetFiles on the next line throws DirectoryNotFoundException if this folder
            // does not exist.
            string extracted = Path.GetTempPath() + App + "_1_1_0_0";
            Console.WriteLine("ExtractDownloadedLastVersion: " + update.ExtractDownloadedLastVersion() + ", " + string.Join(" ", Directory.GetFiles(extracted)));
            Console.WriteLine("Update: " + update.Update());
            // Waits at most 10 s for the log; if Setup never ran, ReadAllText below throws
            // FileNotFoundException.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(extracted, "Setup.exe.log")); i++)
                Thread.Sleep(100);
            Console.WriteLine("Update application: " + File.ReadAllText(Path.Combine(extracted, "Setup.exe.log")));

            // Calibration files: the first four bytes hold the serial; 54321.zip holds another serial
            calibration = new TelnoNiaCalibration(App);
            string calibrations = Path.Combine(root, calibration.directory);
            Directory.CreateDirectory(calibrations);
            File.WriteAllBytes(Path.Combine(calibrations, "12345.zip"), BitConverter.GetBytes(12345u));
            // Both files hold 12345 as four bytes from BitConverter, in the machine's byte order,
            // so the content of 54321.zip does not match its name. The quotes around the printed
            // result keep an empty one visible.
            File.WriteAllBytes(Path.Combine(calibrations, "54321.zip"), BitConverter.GetBytes(12345u));
            Console.WriteLine("get(12345): " + calibration.get("12345"));
            Console.WriteLine("get(54321): \"" + calibration.get("54321") + "\"");

            Console.WriteLine("Upload: " + ftp.Upload(Path.Combine(app, "readme.txt"), "readme.txt") + ", on server: " + File.ReadAllText(Path.Combine(Path.Combine(root, ftp.directory), "readme.txt")));

            // Show the version information control for three seconds
            Form form = new Form();
            TelnoNiaUpdateVersionInfo info = new TelnoNiaUpdateVersionInfo();
            info.Set(update.LastVersionInfo);
            form.ClientSize = info.Size;
            form.Controls.Add(info);
            // Fully qualified because System.Threading, also imported, has its own Timer.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 3000;
            // Closing the form ends Application.Run, so Main returns after about three seconds.
            timer.Tick += delegate { form.Close(); };
            timer.Start();
            Application.Run(form);
        }
    }
}
