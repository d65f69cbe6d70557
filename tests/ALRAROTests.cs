/*
 * Runs ALRARO.exe under mono with a /path argument and /driver=usb, over a temporary folder
 * holding Drivers/usb/<Windows folder>/x.inf for three folders. It then checks the "Driver install
 * usb.log" that the program writes there against the running OS. The expected log depends on which
 * folder matches the OS version and on whether the dpinst64.exe or dpinst.exe name applies.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ALRAROTests
{
    // Runs ALRARO.exe as its users do, with the cmd.exe and dpinst stand-ins on PATH, on a Drivers
    // folder holding each Windows folder the code knows, and reads the log it writes.
    [Fact]
    public void DriverInstallRunsDpinstForThisOSAndWritesLog()
    {
        string dir = Path.Combine(Path.GetTempPath(), "alraro" + Guid.NewGuid().ToString("N"));
        foreach (string w in new[] { "Windows XP", "Windows Vista-7", "Windows 8-10" })
        {
            Directory.CreateDirectory(Path.Combine(dir, "Drivers", "usb", w));
            File.WriteAllText(Path.Combine(dir, "Drivers", "usb", w, "x.inf"), "");
        }
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ALRARO.exe");
        string stubs = TestPlaces.Root();
        // The exe path and the /path argument are quoted so a temp path containing spaces reaches
        // the program as one argument.
        ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" \"/path=" + dir + "\" /driver=usb");
        psi.UseShellExecute = false;
        psi.WorkingDirectory = dir;
        // Prepending stubs/alraro makes commands found there win over system ones; ':' is the Unix
        // PATH separator.
        psi.EnvironmentVariables["PATH"] = Path.Combine(stubs, "stubs", "alraro") + ":" + Environment.GetEnvironmentVariable("PATH");
        // MONO_IOMAP=all lets Mono resolve Windows-style backslashes and case-insensitive names in
        // the program's paths.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process p = Process.Start(psi))
            Assert.True(p.WaitForExit(30000));

        string version = JCS.OSVersionInfo.MajorVersion + "." + JCS.OSVersionInfo.MinorVersion;
        // Versions 6.0/6.1 pick "Windows Vista-7" and 6.2/6.3/10.0 pick "Windows 8-10"; any other
        // version, such as 5.1, gives null, and the log must then say "no driver folder".
        string folder = version == "6.0" || version == "6.1" ? "Windows Vista-7" : version == "6.2" || version == "6.3" || version == "10.0" ? "Windows 8-10" : null;
        string inst = Environment.Is64BitOperatingSystem ? "dpinst64.exe" : "dpinst.exe";
        string log = File.ReadAllText(Path.Combine(dir, "Driver install usb.log"));
        // On a 64-bit 10.0 system the log must begin "dpinst64.exe: driver folder
        // <dir>/Drivers/usb/Windows 8-10\ndpinst64.exe: install ".
        Assert.StartsWith(inst + ": " + (folder == null ? "no driver folder" : "driver folder " + dir + "/Drivers/usb/" + folder + "\n" + inst + ": install "), log);
        Assert.Contains("\"" + dir + "/Drivers/" + inst + "\" /PATH ", log);
        Assert.EndsWith(" \r\n" + exe + " \r\n" + version, log);
        // A second log written beside ALRARO.exe must match the one in the data folder byte for
        // byte.
        Assert.Equal(log, File.ReadAllText(Path.Combine(Path.GetDirectoryName(exe), "Driver install usb.log")));
    }
}
