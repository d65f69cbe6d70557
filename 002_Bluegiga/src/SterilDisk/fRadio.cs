using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using USBHID;
using Wireless;
using ZalnoTec;

namespace SterilDisk
{
    /// <summary>
    /// Readings of the radio loggers. With a dongle it shows what the loggers send, with F0/PU and
    /// each profile's alarm, and records them to a .DRT file in the data folder; with a null
    /// device, data names a .DRT file and the form shows that recording.
    /// </summary>
    public partial class fRadio : Form
    {
        // Input report: report id, then the logger serial (UInt32) and Celsius (Single).
        const int REPORT_SIZE = 65;

        TEMPMODE TM;
        USB_HID Device;
        string ExportPath;
        string FileName;
        double F0z, F0n, F0Min;
        PROFILES.PROFILES Profiles;
        string H1, H2, H3;
        bool bPrintTable;
        ResourceManager locRM;

        Dictionary<uint, List<radioRead>> Readings = new Dictionary<uint, List<radioRead>>();
        Dictionary<uint, List<PROFILES.ALARM>> Alarms = new Dictionary<uint, List<PROFILES.ALARM>>();
        Thread Reader;
        List<string> PrintLines;
        int PrintLine;

        public fRadio(TEMPMODE tm, USB_HID device, string exportPath, string data, double F0z, double F0n,
            PROFILES.PROFILES profiles, string h1, string h2, string h3, bool printTable, double F0Min)
        {
            locRM = new ResourceManager("SterilDisk.Strings", Assembly.GetExecutingAssembly());
            InitializeComponent();
            TM = tm;
            Device = device;
            ExportPath = exportPath;
            this.F0z = F0z;
            this.F0n = F0n;
            this.F0Min = F0Min;
            Profiles = profiles;
            H1 = h1;
            H2 = h2;
            H3 = h3;
            bPrintTable = printTable;
            if (Device != null)
                FileName = Path.Combine(data, "RADIO-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".DRT");
            else
                FileName = data;
            Text = locRM.GetString("strRadioReport") + " - " + Path.GetFileNameWithoutExtension(FileName);
        }

        private void fRadio_Load(object sender, EventArgs e)
        {
            if (Device == null)
            {
                using (FileStream fs = File.OpenRead(FileName))
                    Readings = (Dictionary<uint, List<radioRead>>)new BinaryFormatter().Deserialize(fs);
                foreach (uint serial in Readings.Keys)
                {
                    foreach (radioRead rr in Readings[serial]) AddPoint(serial, rr);
                    ShowLogger(serial);
                }
                return;
            }
            Reader = new Thread(ReadDongle);
            Reader.IsBackground = true;
            Reader.Start();
        }

        /// <summary>
        /// Runs until the dongle is closed or gone.
        /// </summary>
        private void ReadDongle()
        {
            byte[] report;
            while ((report = Device.read(REPORT_SIZE)) != null && report.Length == REPORT_SIZE)
            {
                uint serial = BitConverter.ToUInt32(report, 1);
                double celsius = BitConverter.ToSingle(report, 5);
                try
                {
                    BeginInvoke(new Action<uint, double, DateTime>(AddReading), serial, celsius, DateTime.Now);
                }
                catch (InvalidOperationException) { return; }
            }
        }

        /// <summary>
        /// F0/PU adds up over the time since the logger's previous reading; the first reading
        /// counts no time.
        /// </summary>
        private void AddReading(uint serial, double celsius, DateTime when)
        {
            List<radioRead> list;
            if (!Readings.TryGetValue(serial, out list))
            {
                list = new List<radioRead>();
                Readings.Add(serial, list);
                List<PROFILES.ALARM> alarms = new List<PROFILES.ALARM>();
                if (Profiles != null)
                    foreach (PROFILES.PROFILE p in Profiles.Items) alarms.Add(new PROFILES.ALARM(p));
                Alarms.Add(serial, alarms);
            }
            radioRead rr = new radioRead();
            rr.when = when;
            rr.value = celsius;
            rr.F0PU = 0;
            if (list.Count > 0)
            {
                radioRead last = list[list.Count - 1];
                rr.F0PU = last.F0PU + SterilDiskDevice.F0PU((when - last.when).TotalSeconds, F0z, F0n, celsius, F0Min);
            }
            list.Add(rr);
            foreach (PROFILES.ALARM a in Alarms[serial])
                if (a.Check(rr) && a.Type != PROFILES.ALARM.ALARMTYPE.NONE) System.Media.SystemSounds.Exclamation.Play();
            AddPoint(serial, rr);
            ShowLogger(serial);
            Save();
        }

        private void Save()
        {
            using (FileStream fs = File.Create(FileName))
                new BinaryFormatter().Serialize(fs, Readings);
        }

        private void AddPoint(uint serial, radioRead rr)
        {
            string key = serial.ToString("0000000000");
            Series s = chart1.Series.IndexOf(key) == -1 ? chart1.Series.Add(key) : chart1.Series[key];
            s.ChartType = SeriesChartType.FastLine;
            s.XValueType = ChartValueType.DateTime;
            s.Points.AddXY(rr.when.ToOADate(), TEMPERATURE.ToDouble(rr.value, TM));
        }

        /// <summary>
        /// One row a logger: its last reading, F0/PU and the profiles in alarm.
        /// </summary>
        private void ShowLogger(uint serial)
        {
            List<radioRead> list = Readings[serial];
            radioRead rr = list[list.Count - 1];
            string alarm = "";
            List<PROFILES.ALARM> alarms;
            if (Alarms.TryGetValue(serial, out alarms))
                foreach (PROFILES.ALARM a in alarms)
                    if (a.Type != PROFILES.ALARM.ALARMTYPE.NONE) alarm += a.Profile.Name + " " + a.Type.ToString() + " ";
            string key = serial.ToString("0000000000");
            ListViewItem item = lvLoggers.Items.ContainsKey(key) ? lvLoggers.Items[key] : lvLoggers.Items.Add(key, key, 0);
            item.SubItems.Clear();
            item.Text = key;
            item.SubItems.Add(SterilDiskDevice.Name(SterilDiskDevice.TypeFromSerial(serial)));
            item.SubItems.Add(rr.when.ToString());
            item.SubItems.Add(TEMPERATURE.ToString(rr.value, TM));
            item.SubItems.Add(rr.F0PU.ToString("0.00"));
            item.SubItems.Add(alarm);
            item.BackColor = alarm.Length == 0 ? SystemColors.Window : Color.LightCoral;
        }

        private List<string> TableLines()
        {
            List<string> lines = new List<string>();
            foreach (uint serial in Readings.Keys)
                foreach (radioRead rr in Readings[serial])
                    lines.Add(serial.ToString("0000000000") + ";" + rr.when.ToString() + ";" + TEMPERATURE.ToShortString(rr.value, TM) + ";" + rr.F0PU.ToString("0.00"));
            return lines;
        }

        private void bExport_Click(object sender, EventArgs e)
        {
            string file = Path.Combine(ExportPath, Path.GetFileNameWithoutExtension(FileName) + ".csv");
            try
            {
                File.WriteAllLines(file, TableLines().ToArray());
                MessageBox.Show(file, locRM.GetString("strRadioReport"));
            }
            catch (Exception)
            {
                MessageBox.Show(locRM.GetString("strExportFileError"), locRM.GetString("strFailure"));
            }
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            PrintLines = null;
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// First page: header, chart and each logger's last row; then, with the table setting,
        /// every reading.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 9);
            Rectangle m = e.MarginBounds;
            float y = m.Top;
            float lh = font.GetHeight(e.Graphics);
            foreach (string h in new string[] { H1, H2, H3, locRM.GetString("strRadioReport"), locRM.GetString("strPrintedOn") + " " + DateTime.Now.ToString() })
            {
                e.Graphics.DrawString(h, font, Brushes.Black, m.Left, y);
                y += lh;
            }
            if (PrintLines == null)
            {
                chart1.Printing.PrintPaint(e.Graphics, new Rectangle(m.Left, (int)y, m.Width, m.Height / 2));
                y += m.Height / 2 + lh;
                foreach (ListViewItem item in lvLoggers.Items)
                {
                    string line = "";
                    foreach (ListViewItem.ListViewSubItem s in item.SubItems) line += s.Text + "   ";
                    e.Graphics.DrawString(line, font, Brushes.Black, m.Left, y);
                    y += lh;
                }
                PrintLines = TableLines();
                PrintLine = 0;
                e.HasMorePages = bPrintTable && PrintLines.Count > 0;
                return;
            }
            while (PrintLine < PrintLines.Count && y + lh < m.Bottom)
            {
                e.Graphics.DrawString(PrintLines[PrintLine++].Replace(";", "    "), font, Brushes.Black, m.Left, y);
                y += lh;
            }
            e.HasMorePages = PrintLine < PrintLines.Count;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fRadio_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Device != null) Device.close();
        }
    }
}
