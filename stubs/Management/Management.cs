// Stand-in for System.Management (WMI), which Mono leaves unimplemented: only the members that
// SolnoRel calls, with the real signatures, answering "SELECT * FROM Win32_SerialPort" from this
// machine's serial ports (/sys/class/tty/*/device). The ports are numbered COM1, COM2, ... in
// name order; a USB port reports its USB VID, PID and serial in PNPDeviceID as Windows does.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    public enum ImpersonationLevel { Default = 0, Anonymous = 1, Identify = 2, Impersonate = 3, Delegate = 4 }

    public enum AuthenticationLevel { Unchanged = -1, Default = 0, None = 1, Connect = 2, Call = 3, Packet = 4, PacketIntegrity = 5, PacketPrivacy = 6 }

    public class ConnectionOptions
    {
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }
        public string Path { get; set; }
    }

    /// <summary>
    /// Only this machine's own namespace is served, so there is nothing to connect to.
    /// </summary>
    public class ManagementScope
    {
        public ManagementPath Path { get; set; }
        public ConnectionOptions Options { get; set; }
        public void Connect() { }
    }

    public class ObjectQuery
    {
        internal string QueryString;
        public ObjectQuery(string query) { QueryString = query; }
    }

    public class PropertyData
    {
        internal PropertyData(object value) { Value = value; }
        public object Value { get; }
    }

    /// <summary>
    /// Property names are not case-sensitive, as in WMI (SolnoRel asks for both PNPDeviceID and
    /// PnpDeviceID).
    /// </summary>
    public class PropertyDataCollection
    {
        Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public virtual PropertyData this[string propertyName] { get { return properties[propertyName]; } }

        internal void Add(string propertyName, object value) { properties[propertyName] = new PropertyData(value); }
    }

    public class ManagementBaseObject : Component
    {
        PropertyDataCollection properties = new PropertyDataCollection();

        public virtual PropertyDataCollection Properties { get { return properties; } }

        public object this[string propertyName] { get { return properties[propertyName].Value; } }
    }

    public class ManagementObject : ManagementBaseObject
    {
    }

    public class ManagementObjectCollection
    {
        List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects) { this.objects = objects; }

        public ManagementObjectEnumerator GetEnumerator() { return new ManagementObjectEnumerator(objects); }

        public class ManagementObjectEnumerator : IDisposable
        {
            List<ManagementBaseObject> objects;
            int index = -1;

            internal ManagementObjectEnumerator(List<ManagementBaseObject> objects) { this.objects = objects; }

            public ManagementBaseObject Current { get { return objects[index]; } }

            public bool MoveNext() { return ++index < objects.Count; }

            public void Dispose() { }
        }
    }

    public class ManagementObjectSearcher : Component
    {
        ObjectQuery query;

        [DllImport("libc")]
        static extern IntPtr realpath(string path, StringBuilder resolvedPath);

        public ManagementObjectSearcher(string queryString) : this(null, new ObjectQuery(queryString)) { }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) { this.query = query; }

        public ManagementObjectCollection Get()
        {
            if (!query.QueryString.Trim().EndsWith(" Win32_SerialPort", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("This stand-in answers only SELECT * FROM Win32_SerialPort.");

            List<ManagementBaseObject> ports = new List<ManagementBaseObject>();
            string[] ttys = Directory.GetDirectories("/sys/class/tty");
            Array.Sort(ttys, StringComparer.Ordinal);
            foreach (string tty in ttys)
            {
                // A serial port is a tty with a device behind it; a UART of type 0 is not fitted.
                if (!Directory.Exists(tty + "/device") || (File.Exists(tty + "/type") && Read(tty + "/type") == "0")) continue;

                StringBuilder device = new StringBuilder(4096);
                realpath(tty + "/device", device);
                // A USB port's USB device is the first folder above it that holds idVendor.
                string usb = device.ToString();
                while (usb.Length > "/sys/devices".Length && !File.Exists(usb + "/idVendor")) usb = Path.GetDirectoryName(usb);

                string description, pnpDeviceId;
                if (File.Exists(usb + "/idVendor"))
                {
                    description = File.Exists(usb + "/product") ? Read(usb + "/product") : "USB Serial Device";
                    pnpDeviceId = "USB\\VID_" + Read(usb + "/idVendor").ToUpper() + "&PID_" + Read(usb + "/idProduct").ToUpper() + "\\" +
                        (File.Exists(usb + "/serial") ? Read(usb + "/serial") : Path.GetFileName(usb));
                }
                else
                {
                    description = "Communications Port";
                    pnpDeviceId = device.ToString().Substring("/sys/devices/".Length).Replace('/', '\\').ToUpper();
                }

                string com = "COM" + (ports.Count + 1);
                ManagementObject port = new ManagementObject();
                port.Properties.Add("DeviceID", com);
                port.Properties.Add("Caption", description + " (" + com + ")");
                port.Properties.Add("PNPDeviceID", pnpDeviceId);
                ports.Add(port);
            }
            return new ManagementObjectCollection(ports);
        }

        static string Read(string file)
        {
            return File.ReadAllText(file).Trim();
        }
    }
}
