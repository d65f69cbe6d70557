using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;

// Where the tests find the repository's stand-ins, a free loopback port for a server, and
// SterilDisk's settings (an internal class of the program).
static class TestPlaces
{
    public static string Root()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }

    public static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public static ApplicationSettingsBase Settings()
    {
        return (ApplicationSettingsBase)typeof(SterilDisk.fSterilDisk).Assembly.GetType("SterilDisk.Properties.Settings").GetProperty("Default").GetValue(null, null);
    }
}
