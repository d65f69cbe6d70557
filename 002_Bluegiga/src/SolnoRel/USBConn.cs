/*
 * Lists the local machine's serial ports through WMI and reports each one's COM name, caption and
 * USB vendor and product ids. GetCOMPortsInfo gets options and a connected scope from
 * ProcessConnection, queries Win32_SerialPort and keeps only entries whose caption contains
 * "(COM". It then parses the ids out of PNPDeviceID. Ids that are missing or unreadable stay at
 * 0xffff.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

namespace SolnoRel
{
    class ProcessConnection
    {
        public static ConnectionOptions ProcessConnectionOptions()
        {
            ConnectionOptions options = new ConnectionOptions();
            // WMI calls run as the calling user with its privileges enabled and the default
            // authentication level.
            options.Impersonation = ImpersonationLevel.Impersonate;
            options.Authentication = AuthenticationLevel.Default;
            options.EnablePrivileges = true;
            return options;
        }

        public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
        {
            ManagementScope connectScope = new ManagementScope();
            // machineName gets two leading backslashes, and path must start with a backslash, so
            // \root\CIMV2 yields \\name\root\CIMV2. Connect runs here, so a failed connection
            // throws from this method.
            connectScope.Path = new ManagementPath(@"\\" + machineName + path);
            connectScope.Options = options;
            connectScope.Connect();
            return connectScope;
        }
    }

    public class COMPortInfo
    {
        private ushort _vid;
        private ushort _pid;
        private string _name;
        private string _description;

        public ushort VID { get { return _vid; } set { _vid = value; } }
        public ushort PID { get { return _pid; } set { _pid = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public string Description { get { return _description; } set { _description = value; } }

        public COMPortInfo()
        {
            // 0xffff marks an id that was not found or could not be parsed.
            VID = 0xffff;
            PID = 0xffff;
            Name = string.Empty;
            Description = string.Empty;
        }

        /// <summary>
        /// Exceptions from connecting or querying are not caught here and reach the caller; only
        /// the PNPDeviceID parsing is guarded.
        /// </summary>
        public static List<COMPortInfo> GetCOMPortsInfo()
        {
            List<COMPortInfo> comPortInfoList = new List<COMPortInfo>();

            ConnectionOptions options = ProcessConnection.ProcessConnectionOptions();
            ManagementScope connectionScope = ProcessConnection.ConnectionScope(Environment.MachineName, options, @"\root\CIMV2");
            ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM Win32_SerialPort");
            ManagementObjectSearcher comPortSearcher = new ManagementObjectSearcher(connectionScope, objectQuery);

            // The searcher is disposed when the block is left.
            using (comPortSearcher)
            {
                string caption = null;
                foreach (ManagementObject obj in comPortSearcher.Get())
                {
                    if (obj != null)
                    {
                        object captionObj = obj["Caption"];
                        if (captionObj != null)
                        {
                            caption = captionObj.ToString();
                            if (caption.Contains("(COM"))
                            {
                                COMPortInfo comPortInfo = new COMPortInfo();
                                string PNPDeviceID = null;
                                try
                                {
                                    object PNPDeviceIDObj = obj["PNPDeviceID"];
                                    if (PNPDeviceIDObj != null && PNPDeviceIDObj is string)
                                    {
                                        PNPDeviceID = (string)PNPDeviceIDObj;
                                        int index = PNPDeviceID.IndexOf("VID_");

                                        // Requires more than eight characters from the start of
                                        // "VID_", so at least one character must follow the four
                                        // hex digits. "VID_1A2B&..." yields 0x1A2B, while an id
                                        // that ends right after the digits keeps 0xffff.
                                        if ((index != -1) && (PNPDeviceID.Length > (index + 4 + 4)))
                                        {
                                            string VIDString = PNPDeviceID.Substring(index + 4, 4);
                                            ushort VIDIntValue = 0xffff;
                                            if (ushort.TryParse(VIDString, System.Globalization.NumberStyles.HexNumber, null, out VIDIntValue))
                                                comPortInfo.VID = VIDIntValue;
                                        }
                                        // The same rule applies to "PID_", which is searched from
                                        // the start of the whole id.
                                        index = PNPDeviceID.IndexOf("PID_");
                                        if ((index != -1) && (PNPDeviceID.Length > (index + 4 + 4)))
                                        {
                                            string PIDString = PNPDeviceID.Substring(index + 4, 4);
                                            ushort PIDIntValue = 0xffff;
                                            if (ushort.TryParse(PIDString, System.Globalization.NumberStyles.HexNumber, null, out PIDIntValue))
                                                comPortInfo.PID = PIDIntValue;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                // Takes the text from the last "(COM" and strips every
                                // parenthesis, so "Serial Device (COM3)" becomes "COM3". This runs
                                // even if the id parsing threw.
                                comPortInfo.Name = caption.Substring(caption.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);
                                comPortInfo.Description = caption;

                                comPortInfoList.Add(comPortInfo);
                            }
                        }
                    }
                }
            }
            return comPortInfoList;
        }
    }
}
