/*
 * A borderless Windows Forms window for a temperature-logging disk. It finds a reader port, links
 * to the device and polls its temperature. It also starts and stops recording missions, downloads
 * their data and opens saved .dat files that are dropped onto it. A multibay reader adds a slot
 * window, and the start, stop and download paths then loop over the active channels. Shared flags
 * coordinate the work. bStart.Enabled marks a live link, NoTimer pauses polling during long port
 * exchanges, and CanShowData and MB_CanShowData release the UI thread when a background download
 * ends. Every device action needs bConnect_Click to have linked first.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Resources;
using System.Globalization;

using System.IO;

using SolnoRel;

using USBHID;

#endregion
namespace SterilDisk
{
    /// <summary>
    /// Whether a device is linked is read from bStart.Enabled throughout. bConnect_Click sets it
    /// true on a successful link and false on unlink, and closing, downloading, rescanning and the
    /// status refresh branch on it.
    /// </summary>
    public class fSterilDisk : System.Windows.Forms.Form
    {
        #region Data Members
        /// <summary>
        /// Offset from the pointer to the form's top-left corner, captured on mouse down and added
        /// to the screen pointer position on each move.
        /// </summary>
        private Point ptOffset;
        /// <summary>
        /// Reader port returned by autodetect. The multibay loops switch its channel and reopen it,
        /// and unlinking closes it.
        /// </summary>
        private SolnoRel.device ComunicationDevice;
        /// <summary>
        /// Communication object bound to the port and handed to SDD at link time. The multibay
        /// handshakes build their own local communication objects on the same port.
        /// </summary>
        private SolnoRel.communication Comunication = new SolnoRel.communication();

        /// <summary>
        /// A single device model reused for the linked device, for each multibay slot in turn and
        /// for files dropped on the form.
        /// </summary>
        private SterilDiskDevice SDD;
        /// <summary>
        /// Settings instance used for paths, units and options. bSetup_Click reloads it after the
        /// setup dialog closes, so values stored meanwhile are read back.
        /// </summary>
        private SterilDisk.Properties.Settings SDS = new Properties.Settings();
        /// <summary>
        /// Time the current error text was shown; tEror_Tick hides the label a few seconds later.
        /// </summary>
        private DateTime dtErrorStart;
        /// <summary>
        /// Looks up localized strings from the SterilDisk.Strings resources, using the UI culture
        /// the constructor picks.
        /// </summary>
        ResourceManager locRM;
        #endregion



        /// <summary>
        /// True while a long exchange owns the port. tGetTemp_Tick returns early on it, so its spot
        /// read cannot interleave with a rescan, start or download on the same port.
        /// </summary>
        bool NoTimer;
        /// <summary>
        /// Time of the last connect, start or download click.
        /// </summary>
        DateTime LastAction;
        /// <summary>
        /// Profiles loaded from DataPath and passed to the radio dialog; reloaded after setup.
        /// </summary>
        private PROFILES.PROFILES Profiles;
        /// <summary>
        /// True when Shift was the only modifier held as the form was built; passed on to SDD,
        /// fData and fArchive.
        /// </summary>
        public Boolean BRAW;

        /// <summary>
        /// Created on the first link to a multibay reader and kept afterwards. While its window is
        /// visible, start, stop and download take the per-slot paths.
        /// </summary>
        private MultiBaySelection multiBaySelection = null;
        /// <summary>
        /// Non-null only when the update check reported something. fSterilDisk_Load then offers the
        /// update dialog.
        /// </summary>
        TelnoNia.TelnoNiaUpdate OnlineUpdater = null;

        /// <summary>
        /// The order matters here. Settings are upgraded and default paths filled first, and the UI
        /// culture is set before the resource manager and InitializeComponent, so localized control
        /// texts load in the chosen language.
        /// </summary>
        public fSterilDisk()
        {
            multiBaySelection = null;
            OnlineUpdater = null;
            BRAW = false;
            // Exact equality, so Shift combined with another modifier does not switch raw mode on.
            if (Control.ModifierKeys == Keys.Shift) BRAW = true;
            SDD = new SterilDiskDevice(true, BRAW);

            // The upgrade is tried once. Any exception is swallowed and CallUpgrade is still
            // cleared and saved, so a failing upgrade is not retried on the next start.
            if (SDS.CallUpgrade)
            {
                try
                {
                    SDS.Upgrade();
                }
                catch (Exception) { }
                SDS.CallUpgrade = false;
                SDS.Save();
            }

            // The common application data location for this company and product is the default for
            // an empty DataPath or ExportPath. Each default is saved as soon as it is filled.
            CommonApplicationData Comm = new CommonApplicationData(Application.CompanyName, Application.ProductName, true);
            if(SDS.DataPath.Length == 0)
            {
                SDS.DataPath = Comm.ToString();
                SDS.Save();
            }
            if (SDS.ExportPath.Length == 0)
            {
                SDS.ExportPath = Comm.ToString();
                SDS.Save();
            }
            // Language index to UI culture. Index 0 uses the invariant culture, and values outside
            // 0–5 leave the current UI culture as it is.
            switch (SDS.Language)
            {
                 case 0:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
                    break;
                 case 1:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("it");
                    break;
                 case 2:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                    break;
                 case 3:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    break;
                 case 4:
                     Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                    break;
                 case 5:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
                    break;
            }
            // Created after the culture switch, so GetString resolves against the chosen culture.
            locRM = new ResourceManager("SterilDisk.Strings", Assembly.GetExecutingAssembly());


            // InitializeComponent applies resources per control, so it must run after the culture
            // is set.
            InitializeComponent();

            NoTimer = false;
            refreshrequest = false;
            LastAction = DateTime.Now;

            // Profiles are read from the data path already defaulted above.
            Profiles = new PROFILES.PROFILES();
            Profiles.Load(SDS.DataPath);

            // Auto update

            if ((DateTime.Now - SterilDisk.Properties.Settings.Default.LastUpdateCheck).TotalDays > 7 || (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // The check runs when more than 7 days have passed since the last one or when Ctrl
                // is held. The timestamp is saved before Check runs, so a failed check still waits
                // another week. These values go through Settings.Default, a separate object from
                // SDS.
                try
                {
                    Cursor = Cursors.WaitCursor;
                    AssemblyName Name = Assembly.GetExecutingAssembly().GetName();
                    // The assembly's four version parts are passed so the updater can compare
                    // against them.
                    OnlineUpdater = new TelnoNia.TelnoNiaUpdate("SterilDisk", new TelnoNia.TelnoNiaUpdate.VersionNumber(Name.Version.Major, Name.Version.Minor, Name.Version.Build, Name.Version.Revision));
                    SterilDisk.Properties.Settings.Default.LastUpdateCheck = DateTime.Now;
                    SterilDisk.Properties.Settings.Default.Save();
                    // A false result drops the updater, so the Load handler shows no dialog. An
                    // exception from Check is not caught here: it leaves the constructor after the
                    // finally block restores the cursor.
                    if (!OnlineUpdater.Check()) OnlineUpdater = null;
                }
                finally
                {
                    // Restores the cursor whether or not the check threw.
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Set when Ctrl alone is held while linking. Together with Shift on a click of bAbout, it
        /// opens the diagnostic window instead of About.
        /// </summary>
        bool ShowDiagnostic = false;
        /// <summary>
        /// Set by RefreshStatus when the mission flags are 0 or only RADIO; passed to every
        /// SDD.download call.
        /// </summary>
        bool DownloadAll = false;
        /// <summary>
        /// Created on the first link and reused, so each later link asks the same detector for a
        /// port.
        /// </summary>
        SolnoRel.deviceAutodetect deviceAutodetect = null;
        /// <summary>
        /// If the user accepts the update dialog, the update is launched and the application exits
        /// before the main window is used.
        /// </summary>
        private void fSterilDisk_Load(object sender, EventArgs e)
		{
            // provare qui ad aggiornare
            if (OnlineUpdater != null)
            {
                // Si' ok, fai diaolog
                OnlineUpdate Dialog = new OnlineUpdate(OnlineUpdater);
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    OnlineUpdater.Update();
                    Application.Exit();
                } 
            }
		}

        /// <summary>
        /// When a device is linked, unlinking first tells it to disconnect and closes the port
        /// before the window closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (bStart.Enabled) bConnect_Click(null,null);
            Close();
        }

        /// <summary>
        /// The offset is taken relative to the form. For a child control, its Left and Top are
        /// added: a click at (10,5) in a control at Left 100, Top 0 gives (-110,-5).
        /// </summary>
        private void pbDrag_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == this)
                ptOffset = new Point(-e.X, -e.Y);
            else
                ptOffset = new Point(-e.X - ((System.Windows.Forms.Control)sender).Left, -e.Y - ((System.Windows.Forms.Control)sender).Top);
        }

        /// <summary>
        /// New location is the screen pointer plus the stored offset. With the pointer at (500,300)
        /// and offset (-110,-5), the form moves to (390,295).
        /// </summary>
        private void pbDrag_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point myPosition = Control.MousePosition;
                myPosition.Offset(ptOffset.X, ptOffset.Y);
                Location = myPosition;
            }
        }

        /// <summary>
        /// Only a single dropped file is handled. It is loaded into the shared SDD and shown in
        /// fData with the last argument false, where a download opens fData with true.
        /// </summary>
        private void fSterilDisk_DragDrop(object sender, DragEventArgs e)
        {
            string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
            if ((FileList == null) || (FileList.Length != 1))
                return;

            if (SDD.Load(FileList[0]))
            {
                // TempMode 0 means Celsius, and any other value Fahrenheit.
                if (SDS.TempMode == 0)
                    new fData(SDD, ZalnoTec.TEMPMODE.CELSIUS, SDS.ExportPath, SDS.PrintTable, SDS.F0z, SDS.F0n, SDS.DataPath, SDS.PH1, SDS.PH2, SDS.PH3, SDS.F0Min, this.BRAW, false).ShowDialog();
                else
                    new fData(SDD, ZalnoTec.TEMPMODE.FAHRENHEIT, SDS.ExportPath, SDS.PrintTable, SDS.F0z, SDS.F0n, SDS.DataPath, SDS.PH1, SDS.PH2, SDS.PH3, SDS.F0Min, this.BRAW, false).ShowDialog();
            }
        }

        /// <summary>
        /// Accepts the drag as a copy only when exactly one file is dropped and its extension is
        /// .dat, compared in lower case.
        /// </summary>
        private void fSterilDisk_DragEnter(object sender, DragEventArgs e)
        {
            // controlla se l' objecto Š un file o no
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                if ((FileList.Length != 1) || !System.IO.Path.GetExtension(FileList[0]).ToLower().Equals(".dat"))
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                    e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Dropping a .dat file here opens the diagnostic window, but only with Shift alone held;
        /// without Shift the drop is ignored.
        /// </summary>
        private void bAbout_DragDrop(object sender, DragEventArgs e)
        {
            if (Control.ModifierKeys != Keys.Shift) return;

            string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
            if ((FileList == null) || (FileList.Length != 1))
                return;
            if (SDD.Load(FileList[0]))
            {
                // Temperature polling is paused while the modal dialog is open and afterwards set
                // back to its previous state, not forced on.
                Boolean gt=tGetTemp.Enabled;
                tGetTemp.Enabled = false;
                new fDiagnostic(SDD,DateTime.MinValue).ShowDialog();
                tGetTemp.Enabled = gt;
            }
        }


        /// <summary>
        /// Same filter as the form: exactly one file with a .dat extension.
        /// </summary>
        private void bAbout_DragEnter(object sender, DragEventArgs e)
        {
            // controlla se l' objecto Š un file o no
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                if ((FileList.Length != 1) || !System.IO.Path.GetExtension(FileList[0]).ToLower().Equals(".dat"))
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                    e.Effect = DragDropEffects.Copy;
            }
        }


        /// <summary>
        /// The diagnostic view needs Ctrl at link time (ShowDiagnostic), Shift alone now and a live
        /// link. Otherwise the About box opens.
        /// </summary>
        private void bAbout_Click(object sender, EventArgs e)
        {
            if(ShowDiagnostic && Control.ModifierKeys == Keys.Shift && bStart.Enabled)
            {
                SterilDiskMission sdm = new SterilDiskMission();
                SDD.getMission(sdm);
                Boolean gt=tGetTemp.Enabled;
                tGetTemp.Enabled = false;
                // The device's current time is the mission epoch plus its elapsed seconds.
                new fDiagnostic(SDD,sdm.epoch.AddSeconds(sdm.time)).ShowDialog();
                tGetTemp.Enabled = gt;
            }
            else
            {
                new fAbout().ShowDialog();
            }
        }

        /// <summary>
        /// Setup is modal and bSetup is disabled while linked. Settings and profiles are reread
        /// after it closes.
        /// </summary>
        private void bSetup_Click(object sender, EventArgs e)
        {
			new fSetup().ShowDialog();
            SDS.Reload();
            Profiles.Load(SDS.DataPath);
		}
      
        

        

        /// <summary>
        /// An empty string hides the label. Update repaints at once, because callers often block on
        /// device I/O right after showing a message.
        /// </summary>
        private void Error_Show(string s)
        {
            lbError.Text = s;
            lbError.Visible = (lbError.Text.Length != 0);
            dtErrorStart = DateTime.Now;
            lbError.Update();
        }

        /// <summary>
        /// Runs every second. It enables bWireless when any HID device reports the vendor and
        /// product IDs below. Each handle is closed right after its attributes are read, and
        /// enumeration exceptions are ignored.
        /// </summary>
        private void tEror_Tick(object sender, EventArgs e)
        {
            try
            {
                string[] hiddev = USB_HID.getHidDevices();
                if (hiddev != null && hiddev.Length != 0)
                {
                    Boolean f = false;
                    for (int i = 0; i < hiddev.Length; i++)
                    {
                        USB_HID ud = USB_HID.getDeviceFile(hiddev[i]);
                        if (ud != null)
                        {
                            HIDD_ATTRIBUTES h = ud.getHidAttributes();
                            ud.close();
                            if (h != null && h.VendorID == 1240 && h.ProductID == 65019) f = true;
                        }
                    }
                    bWireless.Enabled = f;
                }
                else
                {
                    bWireless.Enabled = false;
                }
            }
            catch (Exception) { }

            if (!lbError.Visible) return;
            // With the timer ticking each second and Seconds above 5, the message disappears about
            // 6 seconds after Error_Show.
            if ((DateTime.Now - dtErrorStart).Seconds > 5)
            {
                lbError.Visible = false;
            }
        }

		/// <summary>
		/// Refreshes the info panel from the device. It builds the type label and its colour, reads
		/// the mission with retries, formats the sample period and derives the status and
		/// Start/Stop captions from the mission flags.
		/// </summary>
		private void RefreshStatus()
		{
			SterilDiskMission sdm = new SterilDiskMission();

            string label = SDD.Name()+" (";
            label += SDD.serial.ToString()+")";
            // Battery level is shown only when positive, and a 0 reading is left out.
            if (SDD.BatteryLevel > 0.0)
                label += " " + SDD.BatteryLevel.ToString("0.00");

            label += " "+SDD.E2Expiry.ToShortDateString();

            lType.Text = label;
            lType.ForeColor = Color.Black;
            // Yellow when the expiry is less than a month away. Red, set afterwards, overrides it
            // for a battery reading above 0 and below 2.
            if(SDD.E2Expiry < DateTime.Now.AddMonths(1))
                lType.ForeColor = Color.Yellow;
            if(SDD.BatteryLevel < 2.0 && SDD.BatteryLevel > 0.0)
                lType.ForeColor = Color.Red;

            // Up to four getMission attempts. count goes 0, 1, 2, 3 on the first three failures,
            // and the fourth failure breaks out. After four failures the freshly built sdm is used
            // as it is.
            int count = 0;
            while (true)
            {
                try
                {
                    SDD.getMission(sdm);
                }
                catch(Exception)
                {
                    if (count++ == 3) break;
                    continue;
                }
                break;
            }
			// Splits the period in seconds. For 90061: days 1, remainder 3661 gives hours 1,
			// remainder 61 gives minutes 1, and 90061 % 60 gives seconds 1. The label reads
			// "1-1:1.1", with no zero padding.
			uint days = sdm.period / (24 * 3600);
			uint hours = (sdm.period - (days * 24 * 3600)) / 3600;
			uint minutes = (sdm.period - (days * 24 * 3600) - (hours * 3600)) / 60;
			uint seconds = (sdm.period % 60);

			lStep.Text = locRM.GetString("strStep")+": "+days+"-"+hours+":"+minutes+"."+seconds;
            lVersion.Text = locRM.GetString("strVersion")+": " + SDD.Version;
            DownloadAll=false;
            // Flags of 0 or RADIO alone show the Failure status with a Start caption and make the
            // next download fetch all data.
            if (sdm.flags == 0 || sdm.flags == SterilDiskMission.ACQ_FLAG_RADIO)
            {
                lStart.Text = locRM.GetString("strStarted")+": ";
                bStart.Text = locRM.GetString("strStart");
                lStatus.Text = locRM.GetString("strStatus")+": "+locRM.GetString("strFailure");
                DownloadAll = true;
            }
            else
            {
           		// A stopped mission shows Start again, so bStart_Click takes its programming
           		// branch.
           		if ((sdm.flags & SterilDiskMission.ACQ_FLAG_STOPPED) != 0)
                {
                    lStart.Text = locRM.GetString("strStarted")+": ";
                    bStart.Text = locRM.GetString("strStart");
                    lStatus.Text = locRM.GetString("strStatus")+": " + locRM.GetString("strStopped");
                }
                else
                {
                    // For an active mission, priority is memory full, then trigger wait (start at
                    // UInt32.MaxValue: manual mark or temperature), then recording once the device
                    // time reaches start, otherwise waiting until epoch plus start seconds.
                    if ((sdm.flags & SterilDiskMission.ACQ_FLAG_MEMFULL) != 0)
                        lStatus.Text = locRM.GetString("strStatus")+": " + locRM.GetString("strMemoryFull");
                    else
                        if (sdm.start == UInt32.MaxValue)
                        {
                            if ((sdm.flags & SterilDiskMission.ACQ_FLAG_MARKBIT) != 0)
                                lStatus.Text = locRM.GetString("strStatus")+": " + locRM.GetString("strWaitingManualTriggger");
                            else
                                if ((sdm.flags & SterilDiskMission.ACQ_FLAG_START_ABOVE) != 0 || (sdm.flags & SterilDiskMission.ACQ_FLAG_START_BELOW) != 0)
                                    lStatus.Text = locRM.GetString("strStatus")+": " + locRM.GetString("strWaitingTemperature");
                                else
                                    lStatus.Text = locRM.GetString("strStatus")+": ";
                        }
                        else
                            if (sdm.time >= sdm.start)
                                lStatus.Text = locRM.GetString("strStatus")+": " + locRM.GetString("strRecording");
                            else
                                lStatus.Text = locRM.GetString("strStatus")+": "+locRM.GetString("strWaiting")+" "+sdm.epoch.AddSeconds(sdm.start).ToString();

                    // Any mission not stopped is shown with its epoch and a Stop caption.
                    lStart.Text = locRM.GetString("strStarted")+": " + sdm.epoch.ToString();
                    bStart.Text = locRM.GetString("strStop");
                }
            }
		}

        /// <summary>
        /// Probes every multibay slot for a device. All 10 slot entries are cleared, then each
        /// channel below Limit is opened and sent a NET_CONNECT query up to 8 times at 700 ms. The
        /// serial of any answer is stored in that slot. NoTimer holds off polling throughout.
        /// </summary>
        private void multiBaySelection_Rescan(object sender, EventArgs e)
        {
            try
            {
                NoTimer = true;
                // Slot numbers are 1-based in the window, so no selection gives -1. In that case
                // the first slot that answers becomes the selection.
                int OriginalSlot = multiBaySelection.GetSelectedSlotNumber() - 1;
                int slot;

                // Clears all 10 entries regardless of Limit.
                for (slot = 0; slot < 10; slot++)
                {
                    multiBaySelection.SetSelectedSlotNumber(slot);
                    multiBaySelection.SetSelectedSlotDeviceSerial(UInt32.MaxValue);
                }
                // Lets the window repaint the cleared slots before the slow probing starts.
                Application.DoEvents();

                communication communication = new communication();
                communication.setReaderPort(ComunicationDevice);
                packetNET_CONNECT rt = new packetNET_CONNECT();
                packetNET_CONNECT rr = new packetNET_CONNECT();
                rt.command = 0; // get the device serial and type
                for (slot = 0; slot < multiBaySelection.Limit; slot++)
                {
                    ((deviceRS232HD)ComunicationDevice).setChannel((byte)slot);
                    ComunicationDevice.open(0, 9600);
                    multiBaySelection.SetSelectedSlotNumber(slot);
                    multiBaySelection.SetSelectedSlotDeviceSerial(UInt32.MaxValue);
                    Application.DoEvents();
                    for (int retry = 0; retry < 8; retry++)
                    {
                        try
                        {
                            communication.exchangePacket(rt, rr, 700);
                            multiBaySelection.SetSelectedSlotDeviceSerial(rr.serial);
                            if (OriginalSlot == -1)
                                OriginalSlot = slot;
                            break;
                        }
                        catch (SolnoRel.error) { communication.getReaderPort().flush(); /* dummy read to flush the command from the bus */ }
                    }
                    // The port is closed after each slot, so a live link needs it reopened below.
                    ComunicationDevice.close();
                }

                // -1 remains only when nothing was selected and no slot answered.
                if (OriginalSlot == -1)
                {
                    Error_Show(locRM.GetString("strErrorNoComunicationDevice"));
                }
                else
                {
                    multiBaySelection.SetSelectedSlotNumber(OriginalSlot);
                    // When linked, the port is reopened on the selected channel and the device
                    // reconnected, since the probe loop left the port closed.
                    if (bStart.Enabled)
                    {
                        ((deviceRS232HD)ComunicationDevice).setChannel((byte)OriginalSlot);
                        ComunicationDevice.open(0, 9600);
                        SDD.connect(true);
                    }
                }
            }
            finally
            {
                NoTimer = false;
            }
        }

        /// <summary>
        /// Toggles the link. Unlinked, it detects a port, picks the multibay channel, connects SDD
        /// and switches the UI to the linked state. Linked, it disconnects and restores the
        /// unlinked UI.
        /// </summary>
        private void bConnect_Click(object sender, EventArgs e)
        {

            LastAction = DateTime.Now;
			if (bStart.Enabled == false)
			{
                // Ctrl alone at this moment enables the diagnostic shortcut for the whole link.
                ShowDiagnostic=(Control.ModifierKeys == Keys.Control);
                // Port index passed to open.
                int p = 0;

                bConnect.Enabled =false;
                try
                {
                    // Any earlier port is closed before autodetect, which may return the same
                    // device again.
                    if (ComunicationDevice != null) ComunicationDevice.close();
                    if (deviceAutodetect == null) deviceAutodetect = new SolnoRel.deviceAutodetect();
                    // A null result falls through to the no-device message below.
                    ComunicationDevice = deviceAutodetect.get();
                    try
                    {
                        if (ComunicationDevice is deviceRS232HD)
                            if (((deviceRS232HD) ComunicationDevice).isMultiBay())
                            {
                                // The slot window is built once with the configured limit, and its
                                // Rescan event is wired to multiBaySelection_Rescan.
                                if (multiBaySelection == null)
                                {
                                    multiBaySelection = new MultiBaySelection(SDS.MultiBayLimit);
                                    multiBaySelection.Rescan += new MultiBaySelection.RescanHandler(multiBaySelection_Rescan);
                                    multiBaySelection.Owner = this;
                                }
                                // On first show the window is placed against the right edge of
                                // this form, and a rescan fills the slots.
                                if (!multiBaySelection.Visible)
                                {
                                    multiBaySelection.Show();
                                    multiBaySelection.Location = new Point(Location.X + this.Width, Location.Y);
                                    multiBaySelection_Rescan(null, null);
                                }

                                // The 1-based selection becomes the channel, and no selection
                                // falls back to channel 0.
                                int selectedslot = multiBaySelection.GetSelectedSlotNumber() - 1;
                                if (selectedslot < 0) selectedslot = 0;
                                ((deviceRS232HD)ComunicationDevice).setChannel((byte)selectedslot);
                            }
                        if (ComunicationDevice != null)
                        {
                            // Port, communication, device and progress reporter are wired in that
                            // order before connect, so SDD has a channel and a progress sink when
                            // it talks.
                            ComunicationDevice.open(p, 9600);
                            Comunication.setReaderPort(ComunicationDevice);
                            SDD.setCommunication(Comunication);
                            if (progressIndicator == null) progressIndicator = new ProgressIndicator(this);
                            SDD.setProgress(progressIndicator);

                            SDD.connect(true);

                            // Records the linked serial in its slot and locks the selection while
                            // linked.
                            if (multiBaySelection != null)
                            {
                                multiBaySelection.SetSelectedSlotDeviceSerial(SDD.serial);
                                multiBaySelection.Enable = false;
                            }
                            // Device clock is epoch plus elapsed seconds. A device 6 minutes
                            // behind gives a skew of -00:06:00, which exceeds 300 s and raises the
                            // warning for a quarzed, running mission.
                            TimeSpan skew = SDD.currentMission.epoch.AddSeconds(SDD.currentMission.time) - DateTime.Now;
                            if (SDD.IsQuarzed && ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_STOPPED) == 0) && (Math.Abs(skew.TotalSeconds) > 300))
                                MessageBox.Show(locRM.GetString("strTimeSkew") + " " + skew.ToString(), locRM.GetString("strFailure"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            // Status is filled before the panels are shown.
                            RefreshStatus();


                            pInfo.Visible = true;
                            pTemp.Visible = true;
                            // leggere subito la temperatura....
                            tGetTemp_Tick(null, null);
                            // Switches the buttons to the linked state, with the Download button
                            // now reading data from the device.
                            bConnect.Text = locRM.GetString("strUnlink");
                            bStart.Enabled = true;
                            tbWarning.Visible = true;
                            bDownload.Text = locRM.GetString("strData");
                            bSetup.Enabled = false;
                        }
                        else
                        {
                            if (multiBaySelection != null)
                                multiBaySelection.SetSelectedSlotDeviceSerial(UInt32.MaxValue);
                            Error_Show(locRM.GetString("strErrorNoComunicationDevice"));
                        }
                    }
                    finally
                    {
                    }
                }
                catch(SolnoRel.error ex)
                {
                    // A SolnoRel.error resets the slot, closes the port, detaches SDD, shows the
                    // error and hides any progress bar. Other exception types are not caught here.
                    if (multiBaySelection != null)
                        multiBaySelection.SetSelectedSlotDeviceSerial(UInt32.MaxValue);
                    ComunicationDevice.close();
                    SDD.setCommunication(null);
                    Error_Show(ex.ToString());
                    if (progressIndicator != null) progressIndicator.showProgressStop();
                }
                bConnect.Enabled = true;
            }
            else
            {
                // The disconnect command is sent only if the last temperature read answered,
                // meaning the label is not "---.--". Its errors are ignored.
                pTemp.Visible = false;
                if (!lTemp.Text.Equals("---.--"))
                {
                    try
                    {
                        SDD.connect(false);
                    }
                    catch (Exception ) { }
                }
                // Frees the slot and unlocks the selection for the next link.
                if (ComunicationDevice is deviceRS232HD && multiBaySelection != null)
                {
                    multiBaySelection.SetSelectedSlotDeviceSerial(UInt32.MaxValue);
                    multiBaySelection.Enable = true;
                }
                // Restores the unlinked UI, with the Download button opening the archive again.
                ComunicationDevice.close();
                SDD.setCommunication(null);
                pInfo.Visible = false;
                bConnect.Text = locRM.GetString("strConnect");
                bStart.Enabled = false;
                tbWarning.Visible = false;
                bDownload.Text = locRM.GetString("strArchive");
                bDownload.Enabled = true;
                bSetup.Enabled = true;
            }
        }

        /// <summary>
        /// Set by the download thread after stopping a mission. tGetTemp_Tick consumes it on the UI
        /// thread and refreshes the status if still linked.
        /// </summary>
        bool refreshrequest=false;
        /// <summary>
        /// Reads the current mission. When none is active, it asks fStart for new settings and
        /// programs the device or every active multibay slot. Otherwise it stops the mission. The
        /// loop repeats only for single-device autostart, after the disk has been swapped.
        /// </summary>
        private void bStart_Click(object sender, EventArgs e)
        {
            LastAction = DateTime.Now;
            bool autostart = false;
            fStart F=new fStart(SDD.serial);
            // The radio number fields are shown only for types that carry a radio.
            F.tbRNN.Visible = SterilDiskDevice.HasRadioFromType(SDD.type);
            F.lRNN.Visible = F.tbRNN.Visible;
           do
           {
                SterilDiskMission sdm = new SterilDiskMission();
                try {
                    SDD.getMission(sdm);
                }
                catch (SolnoRel.error ex)
                {
                    Error_Show(ex.ToString());
                    return;
                }

                // Flags 0, RADIO alone or STOPPED mean a new mission may be programmed. Any other
                // flags take the stop branch.
                if (sdm.flags == 0 || sdm.flags == SterilDiskMission.ACQ_FLAG_RADIO || (sdm.flags & SterilDiskMission.ACQ_FLAG_STOPPED) != 0)
                {
                    // The stored note is prefilled only on the first pass, so autostart passes
                    // keep the note the user typed.
                    if (!autostart)
                        F.tbNote.Text = SDD.E2note;
                    F.tbRNN.Text = SDD.E2address.ToString();
                    F.cEnableRadio.Checked = SterilDiskDevice.HasRadioFromSerial(SDD.serial);
                    F.cRadioOnly.Checked = !SterilDiskDevice.HasRadioFromSerial(SDD.serial);
                    // Manual start is pre-checked only when the device supports it and the current
                    // mission already uses MARKBIT.
                    if (SDD.can_start_manually && (sdm.flags & SterilDiskMission.ACQ_FLAG_MARKBIT) != 0)
                        F.cManualStart.Checked = true;
                    else
                        F.cManualStart.Checked = false;
                    F.Can_Start_Manually = SDD.can_start_manually;
                    F.Can_Stop = SDD.currentMission.can_stop;
                    F.Can_Trigger = SDD.currentMission.can_trigger;

                    if (F.ShowDialog() != DialogResult.OK) return;

                    Cursor = Cursors.WaitCursor;

                    // A future start becomes a delay in seconds plus 1. A start 90.4 s ahead gives
                    // 1 + 90 = 91, and a past start gives 0.
                    if (F.Start > DateTime.Now)
                    {
                        TimeSpan ts = F.Start - DateTime.Now;
                        sdm.start = 1 + (uint)ts.TotalSeconds;
                    }
                    else
                        sdm.start = 0;

                    // The flags are rebuilt from scratch. RADIO enables radio, ONLY_RADIO is radio
                    // only, MARKBIT is manual start, and START_ABOVE or START_BELOW is temperature
                    // start, chosen by sensor type. Both trigger modes set start to UInt32.MaxValue so the device waits
                    // for its trigger.
                    sdm.flags = 0;
                    if (F.cEnableRadio.Checked)
                        sdm.flags |= SterilDiskMission.ACQ_FLAG_RADIO;
                    if (F.cRadioOnly.Checked)
                        sdm.flags |= SterilDiskMission.ACQ_FLAG_ONLY_RADIO;
                    if (F.cManualStart.Enabled && F.cManualStart.Checked)
                    {
                        sdm.flags |= SterilDiskMission.ACQ_FLAG_MARKBIT;
                        // Trigger missions use a 60 s check period.
                        sdm.checkPeriod = 60;
                        sdm.start = UInt32.MaxValue;
                    }
                    if (F.cTemperatureStart.Enabled && F.cTemperatureStart.Checked)
                    {
                        // PT sensors start above the trigger temperature; other sensors start
                        // below it.
                        if (SDD.sensorFromSerial(SDD.serial) == SterilDiskDevice.SENSOR.PT)
                            sdm.flags |= SterilDiskMission.ACQ_FLAG_START_ABOVE;
                        else
                            sdm.flags |= SterilDiskMission.ACQ_FLAG_START_BELOW;
                        sdm.checkPeriod = 60;
                        // Parsed with the current culture. In Fahrenheit mode the value is
                        // converted before celsiusToCounts.
                        double dbl = double.Parse(F.tbStartTemperatue.Text);
                        if (SDS.TempMode != 0)
                            dbl = ZalnoTec.TEMPERATURE.ToDouble(dbl, ZalnoTec.TEMPMODE.FAHRENHEIT);

                        // FLOAT_COUNT models store the trigger as a TinyPositiveFloat value;
                        // others truncate the counts to UInt16.
                        if ((SDD.model & SterilDiskDevice.FLOAT_COUNT) == SterilDiskDevice.FLOAT_COUNT)
                            sdm.checkTrigger = new ZalnoTec.TinyPositiveFloat(SDD.celsiusToCounts(dbl)).value;
                        else
                            sdm.checkTrigger = (UInt16)SDD.celsiusToCounts(dbl);
                        sdm.start = UInt32.MaxValue;
                    }

                    // The mission epoch is now, with its time and next counters reset to 0.
                    sdm.epoch = DateTime.Now;
                    sdm.period = F.Period;
                    sdm.time = 0;
                    sdm.next = 0;
                    // For trigger starts F.Stop is kept as given. For timed starts stop is start
                    // plus F.Stop: start 91 with Stop 3600 gives 3691. A MaxValue on either side
                    // gives MaxValue.
                    if ((sdm.flags & (SterilDiskMission.ACQ_FLAG_START_ABOVE | SterilDiskMission.ACQ_FLAG_START_BELOW | SterilDiskMission.ACQ_FLAG_MARKBIT)) != 0)
                    {
                        sdm.stop = F.Stop;
                    }
                    else
                    {
                        if (F.Stop != UInt32.MaxValue && sdm.start != UInt32.MaxValue)
                            sdm.stop = sdm.start + F.Stop;
                        else
                            sdm.stop = UInt32.MaxValue;
                    }

                    // Periods of 5 or more use 10 averages, and shorter ones 3.
                    if (sdm.period >= 5)
                        sdm.averages = 10;
                    else
                        sdm.averages = 3;

                    Error_Show(locRM.GetString("strPleaseWait"));
                    
                    // No Timer Must Be Set
                    try
                    {
                        // Polling stays off while the mission is written, possibly across many
                        // slots.
                        NoTimer = true;
                        autostart = F.cAutoStart.Checked;
                        // Multibay autostart programs every active slot once. autostart is cleared
                        // at the end, so the outer loop does not repeat for multibay.
                        if (autostart && multiBaySelection != null)
                        {
                            // Slot to reselect after the loop, or -1 when none was selected.
                            int SkipSlot = multiBaySelection.GetSelectedSlotNumber() - 1;
                            multiBaySelection.Enable = true;
                            // Each slot gets its own clone of this template, with epoch and start
                            // recomputed at write time, since the loop takes a while.
                            SterilDiskMission sdmm = sdm.Clone();
                            // The note dialog is shown per slot until its "same for remaining" box
                            // is ticked; from then on its text is reused.
                            MultipleNote MN=new MultipleNote();
                            MN.tbNote.Text=F.tbNote.Text;
                            for (int ch = 0; ch < 10; ch++)
                            {
                                // Only active slots are programmed; empty or inactive ones are
                                // skipped.
                                MultiBay.Slot s = multiBaySelection.GetSlot(ch);
                                if (s == null || !s.Active) continue;
                                ((deviceRS232HD)ComunicationDevice).setChannel((byte)ch);
                                ComunicationDevice.open(0, 9600);

                                try
                                {
                                    communication communication = new communication();
                                    communication.setReaderPort(ComunicationDevice);
                                    packetNET_CONNECT rt = new packetNET_CONNECT();
                                    packetNET_CONNECT rr = new packetNET_CONNECT();
                                    rt.command = 0; // get the device serial and type
                                    multiBaySelection.SetSelectedSlotNumber(ch);

                                    Application.DoEvents();
                                    try
                                    {
                                        // Up to 15 short connect exchanges are tried on the new
                                        // channel. Failures are ignored and SDD.connect below
                                        // makes the real attempt; its SolnoRel.error skips the
                                        // slot.
                                        for (int retry = 0; retry < 15; retry++)
                                        {
                                            try
                                            {
                                                communication.exchangePacket(rt, rr, 100);
                                                break;
                                            }
                                            catch (Exception) { }
                                        }
                                        // A SolnoRel.error anywhere from here on skips the rest of
                                        // this slot, and other exceptions are caught one level
                                        // out.
                                        SDD.connect(true);
                                        SterilDiskMission SDMT=sdmm.Clone();
                                        SDMT.epoch = DateTime.Now;
                                        if (F.Start > DateTime.Now)
                                        {
                                            TimeSpan ts = F.Start - DateTime.Now;
                                            SDMT.start = 1 + (uint)ts.TotalSeconds;
                                        }
                                        else
                                            SDMT.start = 0;
                                        // The recover log records the template's epoch and start,
                                        // not the per-slot clone's.
                                        SDD.startMission(SDMT);
                                        (new RecoverLog()).put(SDD.serial, sdmm.epoch.AddSeconds(sdmm.start), sdmm.period);
                                        // An unparsable radio number leaves E2address unchanged.
                                        try
                                        {
                                            SDD.E2address = Convert.ToUInt16(F.tbRNN.Text);
                                        }
                                        catch (Exception)
                                        {

                                        }
                                        if (!MN.cSameForRemaining.Checked)
                                        {
                                            MN.ShowDialog();
                                        }
                                        SDD.E2note = MN.tbNote.Text;
                                        // Note and address are written to the device's user area
                                        // after the mission starts.
                                        SDD.writeE2ROMUserArea();
                                    }
                                    catch (SolnoRel.error) { }
                                }
                                catch(Exception ) {}
                            }
                            // Returns the port to the slot that was selected before the loop.
                            if (SkipSlot >= 0)
                            {
                                ((deviceRS232HD)ComunicationDevice).setChannel((byte)SkipSlot);
                                ComunicationDevice.open(0, 9600);
                                multiBaySelection.SetSelectedSlotNumber(SkipSlot);
                            }
                            // Locks the slot selection again while linked.
                            multiBaySelection.Enable = false;
                            autostart = false;
                        }
                        else
                        {
                            // Single device: each step reports its own SolnoRel.error, so a failed
                            // start still attempts the address and note write.
                            try
                            {
                                SDD.startMission(sdm);
                                (new RecoverLog()).put(SDD.serial, sdm.epoch.AddSeconds(sdm.start), sdm.period);
                            }
                            catch (SolnoRel.error ex)
                            {
                                Error_Show(ex.ToString());
                            }
                            try
                            {
                                SDD.E2address = Convert.ToUInt16(F.tbRNN.Text);
                            }
                            catch (Exception)
                            {

                            }
                            SDD.E2note = F.tbNote.Text;
                            try { SDD.writeE2ROMUserArea(); } catch (SolnoRel.error ex) { Error_Show(ex.ToString()); }

                        }
                    }
                    finally
                    {
                         // Polling resumes even if programming threw.
                         NoTimer = false;
                    }
                    // Manual start needs a physical action on the disk, so the user is warned.
                    if (F.cManualStart.Enabled && F.cManualStart.Checked)
                        MessageBox.Show(locRM.GetString("strSetClip"), locRM.GetString("strWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // With radio enabled the programmed mission is also saved under DataPath.
                    if (F.cEnableRadio.Checked)
                        SDD.Save(SDS.DataPath,true);
                    Cursor = Cursors.Default;
                    Error_Show("");
                    // Single-device autostart: unlink, ask for the next disk, relink, then loop to
                    // program it with the same dialog values.
                    if (autostart)
                    {
                        bConnect_Click(null, null);
                        MessageBox.Show(locRM.GetString("StrReplaceDisk"));
                        bConnect_Click(null, null);
                    }
                }
                else // STOP THE MISSION
                {
                    // Stopping with the multibay window visible stops every active slot. With more
                    // than one active slot a confirmation appears unless it was disabled.
                    if (multiBaySelection != null && multiBaySelection.Visible)
                    {
                        int c = 0;
                        for (int ch = 0; ch < 10; ch++)
                        {
                            MultiBay.Slot s = multiBaySelection.GetSlot(ch);
                            if (s == null || !s.Active) continue;
                            c++;
                        }
                        if(!SDS.StopWarningDisabled && c > 1)
                        {
                            StopWarning SW=new StopWarning();
                            DialogResult Res=SW.ShowDialog();
                            // "Never show again" is saved even when the user cancels the stop.
                            if (SW.cNeverShowAgain.Checked)
                            {
                                SDS.StopWarningDisabled = true;
                                SDS.Save();
                            }
                            if (Res != DialogResult.OK) return;
                        }
                        // Each active slot gets a short handshake, a connect and a stop. Per-slot
                        // errors are ignored, so one bad slot does not block the rest.
                        for (int ch = 0; ch < 10; ch++)
                        {
                            MultiBay.Slot s = multiBaySelection.GetSlot(ch);
                            if (s == null || !s.Active) continue;
                            ((deviceRS232HD)ComunicationDevice).setChannel((byte)ch);
                            ComunicationDevice.open(0, 9600);

                            try
                            {
                                communication communication = new communication();
                                communication.setReaderPort(ComunicationDevice);
                                packetNET_CONNECT rt = new packetNET_CONNECT();
                                packetNET_CONNECT rr = new packetNET_CONNECT();
                                rt.command = 0; // get the device serial and type
                                multiBaySelection.SetSelectedSlotNumber(ch);

                                Application.DoEvents();
                                try
                                {
                                    for (int retry = 0; retry < 15; retry++)
                                    {
                                        try
                                        {
                                            communication.exchangePacket(rt, rr, 100);
                                            break;
                                        }
                                        catch (Exception) { }
                                    }
                                    SDD.connect(true);
                                    SDD.stopMission();
                                }
                                catch (SolnoRel.error) { }
                            }
                            catch (Exception) { }
                        }
                    }
                    else
                    {
                        // Single device: a failed stop is only reported.
                        try
                        {
                            SDD.stopMission();
                        }
                        catch (SolnoRel.error ex)
                        {
                            Error_Show(ex.ToString());
                        }
                    }
                }
            } while (autostart);
            // The panel is refreshed after programming, stopping or an ended autostart loop.
            RefreshStatus();
        }


        /// <summary>
        /// Runs every 5 s and is also called directly right after a link. It first honours a
        /// pending status refresh, then performs a spot read unless the timer is off, the
        /// temperature panel is hidden or NoTimer is set.
        /// </summary>
        private void tGetTemp_Tick(object sender, System.EventArgs e)
        {
            if (refreshrequest)
            {
                if (bStart.Enabled) RefreshStatus();
                refreshrequest = false;
            }
            TimeSpan ts = DateTime.Now - LastAction;
            if (!tGetTemp.Enabled || !pTemp.Visible || NoTimer) return;
            // The timer is disabled during the read, so a tick raised while Application.DoEvents
            // runs elsewhere cannot start a second read. It is enabled again at the end.
            tGetTemp.Enabled = false;

            SterilDiskRead SDR = new SterilDiskRead();
            try
            {
                packetNET_SPOT_READ t = new packetNET_SPOT_READ();
                packetNET_SPOT_READ r = new packetNET_SPOT_READ();
                try
                {
	                // Spot read with a 2000 ms timeout over the communication object SDD was given
	                // at link time.
	                SDD.getCommunication().exchangePacket(t, r, 2000);
	                timeoutReadErrorCount = 0;
	                SDR.error = r.error;
	                SDR.value = r.value;

	                float curTemp = SDR.value;
                    // FLOAT_COUNT models return the value as a TinyPositiveFloat, decoded here for
                    // the tooltip.
                    if ((SDD.model & SterilDiskDevice.FLOAT_COUNT) == SterilDiskDevice.FLOAT_COUNT)
                        curTemp = (float) new ZalnoTec.TinyPositiveFloat(SDR.value);
	                String text=curTemp.ToString();
	                // Extra 16-bit words start at byte 4 and are read while they fit within
	                // r.size. Offset 4 is shown signed divided by 128, so 3200 gives 25.00. Offset
	                // 6 is shown as a signed integer, and later words are ignored.
	                for (int i = 4; i + 2 <= r.size; i += 2)
	                {
	                    switch (i / 2)
	                    {
	                        case 2:
	                            text += " | " + ((Int16)r.contentReadUInt16(i) / 128.0).ToString("##0.00");
	                            break;
	                        case 3:
	                            text += " | " + ((Int16)r.contentReadUInt16(i)).ToString();
	                            break;
	                    }
	                }
	                ttHint.SetToolTip(lTemp, text);
                }
                catch(Exception ex) when (!(ex is SolnoRel.error)) {}
	            // Error 0 shows the converted temperature in the chosen unit, and a conversion
	            // failure shows "---.--". A nonzero error shows "E" and its code.
	            if (SDR.error == 0)
	            {
	                try
	                {
	                    if (SDS.TempMode == 0)
	                        lTemp.Text = ZalnoTec.TEMPERATURE.ToString(SDD.countsToCelsius(SDR.value), ZalnoTec.TEMPMODE.CELSIUS);
	                    else
	                        lTemp.Text = ZalnoTec.TEMPERATURE.ToString(SDD.countsToCelsius(SDR.value), ZalnoTec.TEMPMODE.FAHRENHEIT);
	                }
	                catch (Exception)
	                {
	                    lTemp.Text = "---.--";
	                }
	            }
	            else
	                lTemp.Text = "E " + SDR.error.ToString();
            }
            catch (SolnoRel.error ex)
            {
                // A single timeout is tolerated. The error is shown only once the counter passes
                // 2; a read that answers resets the counter.
                if (ex is SolnoRel.errorTIMEOUT)
                {
                    timeoutReadErrorCount++;
                    if (timeoutReadErrorCount > 2)
                    {
                        Error_Show(ex.ToString());
                        // The first reported failure leaves "---.--" on the label, so the next one
                        // unlinks the device.
                        if (lTemp.Text.Equals("---.--")) bConnect_Click(null, null);
                        lTemp.Text = "---.--";
                    }
                }
                else
                {
                    // Non-timeout errors are reported at once, and a second one in a row unlinks.
                    Error_Show(ex.ToString());
                    if (lTemp.Text.Equals("---.--")) bConnect_Click(null, null);
                    lTemp.Text = "---.--";
                }
            }
            // Re-armed after every read, whether or not it failed.
            tGetTemp.Enabled = true;
        }
        /// <summary>
        /// Consecutive read timeouts, reset by every answered spot read.
        /// </summary>
        int timeoutReadErrorCount = 0;
        /// <summary>
        /// Result and stored exception of the single-device download, read by bDownload_Click after
        /// CanShowData turns true.
        /// </summary>
        bool downloadDone = false;
        Exception downloadException = null;
        private delegate void DelegateBoolException(bool done,Exception ex);
        /// <summary>
        /// Async completion callback on a pool thread. showProgressStop marshals to the UI thread,
        /// which is pumping messages in bDownload_Click's wait loop. CanShowData then releases that
        /// loop.
        /// </summary>
        private void downloadTerminated(System.IAsyncResult iar)
        {
            if (progressIndicator != null) progressIndicator.showProgressStop();
            CanShowData = true;
        }
        /// <summary>
        /// Holds the delegate whose BeginInvoke runs download on a pool thread.
        /// </summary>
        DelegateVoid delegateDownload;
        private delegate void DelegateVoid();
        /// <summary>
        /// Runs on a thread-pool thread. Exceptions from the download are stored rather than
        /// thrown, and downloadDone stays false on failure; bDownload_Click reports both.
        /// </summary>
        void download()
        {
            downloadDone = false;
            downloadException = null;
            // With StopAfterDownload the mission is stopped first, and the status refresh is left
            // to the UI thread through refreshrequest.
            if (SDS.StopAfterDownload)
            {
                SDD.stopMission();
                refreshrequest = true;
            }
            SDD.updateAcqCount();
            // Cleared again here as well as by the caller, so the UI keeps waiting until the
            // callback sets it.
            CanShowData = false;
            try
            {
                // DownloadAll comes from the last RefreshStatus.
                downloadDone = SDD.download(DownloadAll);
            }
            catch (Exception ex)
            {
                downloadException = ex;
            }
        }


        /// <summary>
        /// Outcome of the multibay download. The done flag and exception both reflect the most
        /// recent slot only.
        /// </summary>
        bool MB_downloadDone = false;
        Exception MB_downloadException = null;
        private delegate void MB_DelegateBoolException(bool done,Exception ex);
        /// <summary>
        /// Multibay counterpart of downloadTerminated, releasing the wait on MB_CanShowData.
        /// </summary>
        private void MB_downloadTerminated(System.IAsyncResult iar)
        {
            if (progressIndicator != null) progressIndicator.showProgressStop();
            MB_CanShowData = true;
        }
        DelegateVoid MB_delegateDownload;
        private delegate void MB_DelegateVoid();
        bool MB_refreshrequest = false;
        /// <summary>
        /// Channels of active slots, filled by bDownload_Click before the thread starts.
        /// </summary>
        List<int> MB_slots = null;
        /// <summary>
        /// Paths of saved mission files for the analysis window. For serial 4660 the name starts
        /// with "1234-", followed by the epoch as yyyyMMddHHmmss and ".DAT". The later Load finds a
        /// file only if this naming matches what Save wrote.
        /// </summary>
        List<string> MB_missions = null;
        bool MB_CanShowData = false;
        /// <summary>
        /// Runs on a pool thread. For each slot it switches the channel, reopens the port, makes up
        /// to 15 short handshakes at 100 ms, then connects, optionally stops, downloads and saves.
        /// The path is recorded only when Save returns true.
        /// </summary>
        void MB_download()
        {
            MB_CanShowData = false;
            MB_downloadDone = false;
            MB_downloadException = null;
            // The handshake uses this local object, while SDD.connect and download use the one SDD
            // holds, both on the same port.
            SolnoRel.communication communication = new communication();
            communication.setReaderPort(ComunicationDevice);
            foreach (int ch in MB_slots)
            {
                ((deviceRS232HD)ComunicationDevice).setChannel((byte)ch);
                ComunicationDevice.open(0, 9600);

                packetNET_CONNECT rt = new packetNET_CONNECT();
                packetNET_CONNECT rr = new packetNET_CONNECT();
                rt.command = 0; // get the device serial and type
                for (int retry = 0; retry < 15; retry++)
                {
                    try
                    {
                        communication.exchangePacket(rt, rr, 100);
                        break;
                    }
                    catch (Exception) { }
                }
                try
                {
                    // A slot that fails to link or download is reported and the next slot is tried.
                    SDD.connect(true);
                    if (SDS.StopAfterDownload)
                    {
                        SDD.stopMission();
                        MB_refreshrequest = true;
                    }
                    SDD.updateAcqCount();
                    MB_downloadDone = SDD.download(DownloadAll);
                    if(SDD.Save(SDS.DataPath, false))
                        MB_missions.Add(SDS.DataPath+@"\"+Convert.ToString((long)SDD.serial,16)+"-"+SDD.currentMission.epoch.ToString("yyyyMMddHHmmss")+".DAT");

                }
                catch (Exception ex)
                {
                    // Only the latest failure is kept. Later slots are still tried.
                    MB_downloadException = ex;
                }
            }
        }
        /// <summary>
        /// Linked: downloads on a background thread while the UI thread pumps messages, then shows
        /// the data. Unlinked: opens the archive.
        /// </summary>
        private void bDownload_Click(object sender, System.EventArgs e)
		{
			LastAction = DateTime.Now;
			if (bStart.Enabled)
			{
                // Polling and the link, start and close buttons are disabled until the download
                // finishes.
                NoTimer = true;
				bConnect.Enabled=false;
				bStart.Enabled=false;
				tbWarning.Visible = false;
				btnClose.Enabled=false;
                CanShowData=false;
                // The per-slot path applies only while the multibay window is visible.
                if (ComunicationDevice is deviceRS232HD && ((deviceRS232HD)ComunicationDevice).isMultiBay() && multiBaySelection != null && multiBaySelection.Visible)
                {
                    if (MB_slots == null) MB_slots = new List<int>();
                    else MB_slots.Clear();
                    for (int ch = 0; ch < 10; ch++)
                    {
                        MultiBay.Slot s = multiBaySelection.GetSlot(ch);
                        if (s == null || !s.Active) continue;
                        MB_slots.Add(ch);
                    }
                    if (MB_missions == null) MB_missions = new List<string>();
                    else MB_missions.Clear();
                    // With no active slot nothing is downloaded and the buttons are simply
                    // re-enabled.
                    if (MB_slots.Count>0)
                    {
                        // Several active slots use MB_download and the analysis window. A single
                        // active slot downloads from the device already linked, without switching
                        // channel.
                        if (MB_slots.Count > 1)
                        {
                            MB_delegateDownload = new DelegateVoid(MB_download);
                            MB_delegateDownload.BeginInvoke(new AsyncCallback(MB_downloadTerminated), null);
                            while (!MB_CanShowData) Application.DoEvents();
                            // Shows only the last slot failure before the analysis.
                            if (MB_downloadException != null) Error_Show(MB_downloadException.ToString());
                            // Builds a time analysis from each saved file that loads. It opens
                            // only if at least one loaded.
                            fAnalysis D = new fAnalysis(SDS.TempMode == 0 ? ZalnoTec.TEMPMODE.CELSIUS : ZalnoTec.TEMPMODE.FAHRENHEIT, SDS.F0z, SDS.F0n, SDS.F0Min, SDS.PH1, SDS.PH2, SDS.PH3);
                            D.SDA = new SterilDiskAnalysis(SterilDiskAnalysis.AnalysisType.TIME);
                            foreach(String name in MB_missions)
                            {
                                SterilDiskDevice SDD_tmp = new SterilDiskDevice();
                                if(SDD_tmp.Load(name))
                                    D.SDA.Add(SDD_tmp);
                            }
                            if (D.SDA.SDL.Count > 0) D.ShowDialog();
                        }
                        else
                        {
                            delegateDownload = new DelegateVoid(download);
                            delegateDownload.BeginInvoke(new AsyncCallback(downloadTerminated), null);
                            while (!CanShowData) Application.DoEvents();
                            // A false result shows the stored exception, or a generic failure when
                            // none was stored.
                            if (!downloadDone)
                                Error_Show(downloadException == null ? locRM.GetString("strFailure") : downloadException.ToString());
                            else
                                new fData(SDD, SDS.TempMode == 0 ? ZalnoTec.TEMPMODE.CELSIUS : ZalnoTec.TEMPMODE.FAHRENHEIT, SDS.ExportPath, SDS.PrintTable, SDS.F0z, SDS.F0n, SDS.DataPath, SDS.PH1, SDS.PH2, SDS.PH3, SDS.F0Min, this.BRAW, true).ShowDialog();
                        }
                    }
                }
                else
                {
                    // Non-multibay reader: same flow as the single-slot case above.
                    delegateDownload = new DelegateVoid(download);
                    delegateDownload.BeginInvoke(new AsyncCallback(downloadTerminated), null);
                    while (!CanShowData) Application.DoEvents();
                    if (!downloadDone)
                        Error_Show(downloadException == null ? locRM.GetString("strFailure") : downloadException.ToString());
                    else
                        new fData(SDD, SDS.TempMode == 0 ? ZalnoTec.TEMPMODE.CELSIUS : ZalnoTec.TEMPMODE.FAHRENHEIT, SDS.ExportPath, SDS.PrintTable, SDS.F0z, SDS.F0n, SDS.DataPath, SDS.PH1, SDS.PH2, SDS.PH3, SDS.F0Min, this.BRAW, true).ShowDialog();
                }

                // Restores the linked UI state.
                bConnect.Enabled=true;
                bStart.Enabled=true;
				tbWarning.Visible=true;
                btnClose.Enabled=true;

                // Polling resumes only after the data windows have closed.
                NoTimer=false; 

				// Refreshes the status, which may have changed after StopAfterDownload.
				RefreshStatus();
			}
			else
			{
				// The wait cursor covers the archive's construction, before it is shown.
				Cursor=Cursors.WaitCursor;
				fArchive archive=new fArchive(BRAW);
				Cursor=Cursors.Default;
				if(archive.ShowDialog()==DialogResult.OK)
				{
				}
			}
		}

        /// <summary>
        /// Opens the radio dialog on a HID device with the IDs tEror_Tick looks for. With several
        /// matches the last one is used. With none, idxDevice stays 0 and the first HID path is
        /// used.
        /// </summary>
        private void bWireless_Click(object sender, EventArgs e)
        {
            ZalnoTec.TEMPMODE tm;
            if (SDS.TempMode == 0) tm = ZalnoTec.TEMPMODE.CELSIUS; else tm = ZalnoTec.TEMPMODE.FAHRENHEIT;
            string[] hiddev = USB_HID.getHidDevices();
            if (hiddev.Length == 0) return;
            #region Find The Right Dongle or What If There is More Than One ?
            int deviceFound = 0;
            int idxDevice = 0;
            for (int i = 0; i < hiddev.Length; i++)
            {
                USB_HID ud = USB_HID.getDeviceFile(hiddev[i]);
                if (ud == null) continue;
                HIDD_ATTRIBUTES h = ud.getHidAttributes();
                ud.close();
                if (h != null && h.VendorID == 1240 && h.ProductID == 65019)
                {
                    idxDevice = i;
                    deviceFound++;
                }
            }
            #endregion
            // The chosen device is opened again here and handed to fRadio with the current
            // settings and profiles.
            fRadio FR=new fRadio(tm,USB_HID.getDeviceFile(hiddev[idxDevice]),SDS.ExportPath, SDS.DataPath,SDS.F0z,SDS.F0n,this.Profiles,SDS.PH1, SDS.PH2, SDS.PH3,SDS.PrintTable,SDS.F0Min);
            // Stops tEror_Tick from opening HID devices while the radio dialog uses one. It is
            // re-enabled even if the dialog throws.
            tError.Enabled = false;
            try
            {
                FR.ShowDialog();
            }
            catch (Exception E)
            {
                // Dialog exceptions are only written to the console.
                Console.WriteLine(E.Message);
            }
            tError.Enabled = true;
        }

        /// <summary>
        /// The borderless form has no title bar, so this label minimizes it.
        /// </summary>
        private void lMinimize_Click(object sender, EventArgs e)
        {
            WindowState=FormWindowState.Minimized;
        }

        private void ttHint_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Set by downloadTerminated and read by bDownload_Click's wait loop, which spins until it
        /// is true.
        /// </summary>
        bool CanShowData = false;
        #region ProgressIndicator
        /// <summary>
        /// Progress sink handed to SDD and called from the download thread. Each public method
        /// stores its argument in a field, then Form.Invoke runs the matching private method on the
        /// UI thread and blocks until it returns.
        /// </summary>
        class ProgressIndicator : SterilDiskProgress
        {

            #region Data Members
            /// <summary>
            /// Owning form whose progress bar is driven.
            /// </summary>
            fSterilDisk form;
            int total;
            int value;
            private delegate void DelegateVoid_Void();
            /// <summary>
            /// Resets the abort flag and sizes the bar to the total before showing it at 0.
            /// </summary>
            private void showProgressStart2()
            {
                abortWasRequested = false;
                form.pbProgress.Maximum = total;
                form.pbProgress.Value = 0;
                form.pbProgress.Visible = true;
                Application.DoEvents();
            }
            /// <summary>
            /// Cleared at each progress start and returned by abortRequested.
            /// </summary>
            private bool abortWasRequested = false;
            #region Public Methods
            public ProgressIndicator(fSterilDisk form)
            {
                this.form = form;
            }

            /// <summary>
            /// total is stored before the Invoke, so the UI-thread method reads the new value.
            /// </summary>
            public void showProgressStart(int total)
            {
                this.total = total;
                form.Invoke(new DelegateVoid_Void(showProgressStart2));
            }

            /// <summary>
            /// Hides the bar. Callers on the UI thread go through Invoke too, which runs the method
            /// directly.
            /// </summary>
            private void showProgressStop2()
            {
                form.pbProgress.Visible = false;
                Application.DoEvents();
            }
            public void showProgressStop()
            {
                form.Invoke(new DelegateVoid_Void(showProgressStop2));
            }

            private void showProgress2()
            {
                // Values at or above Maximum are skipped, and the bar keeps its last position.
                if (value < form.pbProgress.Maximum)
                {
                    form.pbProgress.Value = value;
                    Application.DoEvents();
                }
            }
            public void showProgress(int value)
            {
                this.value = value;
                form.Invoke(new DelegateVoid_Void(showProgress2));
            }

            private void abortRequested2()
            {
            }
            /// <summary>
            /// The Invoke is a round trip through the UI thread with an empty method, and the
            /// current flag is then returned.
            /// </summary>
            public bool abortRequested()
            {
                form.Invoke(new DelegateVoid_Void(abortRequested2));
                return abortWasRequested;
            }
            #endregion
            #endregion
        }
        #endregion
        /// <summary>
        /// Created on the first successful link and reused for every later one.
        /// </summary>
        ProgressIndicator progressIndicator;

        #region Windows Form Designer generated code
        /// <summary>
        /// Owns the tooltip and both timers, so disposing the form disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pbDrag;
        private System.Windows.Forms.Button bAbout;
        private System.Windows.Forms.Button bSetup;
        private System.Windows.Forms.ToolTip ttHint;
        private System.Windows.Forms.Button bConnect;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Button bDownload;
        private System.Windows.Forms.Panel pInfo;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.Label lStep;
        private System.Windows.Forms.Label lStart;
        private System.Windows.Forms.Panel pTemp;
        private System.Windows.Forms.Label lTemp;
        private System.Windows.Forms.Timer tGetTemp;
        private System.Windows.Forms.Label lbError;
        private System.Windows.Forms.Timer tError;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.Label lType;
        private System.Windows.Forms.Button bWireless;
        private System.Windows.Forms.TextBox tbWarning;
        private System.Windows.Forms.Label lMinimize;
        private System.Windows.Forms.Label lVersion;

        /// <summary>
        /// Disposes the component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the borderless window. Drag-to-move is wired on the form, pbDrag and pbTitle, and
        /// drop handlers on the form and bAbout. Both timers start enabled, tGetTemp at 5000 ms and
        /// tError at 1000 ms. White is the transparency key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSterilDisk));
            this.btnClose = new System.Windows.Forms.Button();
            this.pbDrag = new System.Windows.Forms.PictureBox();
            this.bAbout = new System.Windows.Forms.Button();
            this.bSetup = new System.Windows.Forms.Button();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.bConnect = new System.Windows.Forms.Button();
            this.bStart = new System.Windows.Forms.Button();
            this.bDownload = new System.Windows.Forms.Button();
            this.lTemp = new System.Windows.Forms.Label();
            this.pInfo = new System.Windows.Forms.Panel();
            this.lVersion = new System.Windows.Forms.Label();
            this.lType = new System.Windows.Forms.Label();
            this.lStatus = new System.Windows.Forms.Label();
            this.lStep = new System.Windows.Forms.Label();
            this.lStart = new System.Windows.Forms.Label();
            this.bWireless = new System.Windows.Forms.Button();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.pTemp = new System.Windows.Forms.Panel();
            this.lbError = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.tbWarning = new System.Windows.Forms.TextBox();
            this.lMinimize = new System.Windows.Forms.Label();
            this.tGetTemp = new System.Windows.Forms.Timer(this.components);
            this.tError = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbDrag)).BeginInit();
            this.pInfo.SuspendLayout();
            this.pTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Image = SterilDisk.Properties.Resources.Delete;
            this.btnClose.Name = "btnClose";
            this.ttHint.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbDrag
            // 
            this.pbDrag.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            resources.ApplyResources(this.pbDrag, "pbDrag");
            this.pbDrag.Name = "pbDrag";
            this.pbDrag.TabStop = false;
            this.pbDrag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDrag_MouseDown);
            this.pbDrag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDrag_MouseMove);
            // 
            // bAbout
            // 
            this.bAbout.AllowDrop = true;
            this.bAbout.BackColor = System.Drawing.Color.Transparent;
            this.bAbout.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bAbout.FlatAppearance.BorderSize = 0;
            this.bAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            resources.ApplyResources(this.bAbout, "bAbout");
            this.bAbout.Image = SterilDisk.Properties.Resources.Help;
            this.bAbout.Name = "bAbout";
            this.ttHint.SetToolTip(this.bAbout, resources.GetString("bAbout.ToolTip"));
            this.bAbout.UseVisualStyleBackColor = false;
            this.bAbout.Click += new System.EventHandler(this.bAbout_Click);
            this.bAbout.DragDrop += new System.Windows.Forms.DragEventHandler(this.bAbout_DragDrop);
            this.bAbout.DragEnter += new System.Windows.Forms.DragEventHandler(this.bAbout_DragEnter);
            // 
            // bSetup
            // 
            this.bSetup.BackColor = System.Drawing.Color.Transparent;
            this.bSetup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bSetup.FlatAppearance.BorderSize = 0;
            this.bSetup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSetup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            resources.ApplyResources(this.bSetup, "bSetup");
            this.bSetup.Image = SterilDisk.Properties.Resources.GearRed;
            this.bSetup.Name = "bSetup";
            this.ttHint.SetToolTip(this.bSetup, resources.GetString("bSetup.ToolTip"));
            this.bSetup.UseVisualStyleBackColor = false;
            this.bSetup.Click += new System.EventHandler(this.bSetup_Click);
            // 
            // ttHint
            // 
            this.ttHint.IsBalloon = true;
            this.ttHint.Popup += new System.Windows.Forms.PopupEventHandler(this.ttHint_Popup);
            // 
            // bConnect
            // 
            resources.ApplyResources(this.bConnect, "bConnect");
            this.bConnect.BackColor = System.Drawing.Color.Transparent;
            this.bConnect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bConnect.FlatAppearance.BorderSize = 0;
            this.bConnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bConnect.Image = SterilDisk.Properties.Resources.connect;
            this.bConnect.Name = "bConnect";
            this.ttHint.SetToolTip(this.bConnect, resources.GetString("bConnect.ToolTip"));
            this.bConnect.UseVisualStyleBackColor = false;
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // bStart
            // 
            resources.ApplyResources(this.bStart, "bStart");
            this.bStart.BackColor = System.Drawing.Color.Transparent;
            this.bStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bStart.FlatAppearance.BorderSize = 0;
            this.bStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bStart.Image = SterilDisk.Properties.Resources.start;
            this.bStart.Name = "bStart";
            this.ttHint.SetToolTip(this.bStart, resources.GetString("bStart.ToolTip"));
            this.bStart.UseVisualStyleBackColor = false;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bDownload
            // 
            resources.ApplyResources(this.bDownload, "bDownload");
            this.bDownload.BackColor = System.Drawing.Color.Transparent;
            this.bDownload.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bDownload.FlatAppearance.BorderSize = 0;
            this.bDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bDownload.Image = SterilDisk.Properties.Resources.folder;
            this.bDownload.Name = "bDownload";
            this.ttHint.SetToolTip(this.bDownload, resources.GetString("bDownload.ToolTip"));
            this.bDownload.UseVisualStyleBackColor = false;
            this.bDownload.Click += new System.EventHandler(this.bDownload_Click);
            // 
            // lTemp
            // 
            resources.ApplyResources(this.lTemp, "lTemp");
            this.lTemp.ForeColor = System.Drawing.Color.FromArgb(192, 192, 0);
            this.lTemp.Name = "lTemp";
            this.ttHint.SetToolTip(this.lTemp, resources.GetString("lTemp.ToolTip"));
            // 
            // pInfo
            // 
            this.pInfo.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pInfo.Controls.Add(this.lVersion);
            this.pInfo.Controls.Add(this.lType);
            this.pInfo.Controls.Add(this.lStatus);
            this.pInfo.Controls.Add(this.lStep);
            this.pInfo.Controls.Add(this.lStart);
            resources.ApplyResources(this.pInfo, "pInfo");
            this.pInfo.Name = "pInfo";
            this.ttHint.SetToolTip(this.pInfo, resources.GetString("pInfo.ToolTip"));
            // 
            // lVersion
            // 
            resources.ApplyResources(this.lVersion, "lVersion");
            this.lVersion.Name = "lVersion";
            // 
            // lType
            // 
            resources.ApplyResources(this.lType, "lType");
            this.lType.Name = "lType";
            // 
            // lStatus
            // 
            resources.ApplyResources(this.lStatus, "lStatus");
            this.lStatus.Name = "lStatus";
            // 
            // lStep
            // 
            resources.ApplyResources(this.lStep, "lStep");
            this.lStep.Name = "lStep";
            // 
            // lStart
            // 
            resources.ApplyResources(this.lStart, "lStart");
            this.lStart.Name = "lStart";
            // 
            // bWireless
            // 
            resources.ApplyResources(this.bWireless, "bWireless");
            this.bWireless.BackColor = System.Drawing.Color.Transparent;
            this.bWireless.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bWireless.FlatAppearance.BorderSize = 0;
            this.bWireless.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bWireless.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bWireless.Image = SterilDisk.Properties.Resources.ubn1;
            this.bWireless.Name = "bWireless";
            this.ttHint.SetToolTip(this.bWireless, resources.GetString("bWireless.ToolTip"));
            this.bWireless.UseVisualStyleBackColor = false;
            this.bWireless.Click += new System.EventHandler(this.bWireless_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Step = 1;
            // 
            // pTemp
            // 
            this.pTemp.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTemp.Controls.Add(this.lTemp);
            resources.ApplyResources(this.pTemp, "pTemp");
            this.pTemp.Name = "pTemp";
            // 
            // lbError
            // 
            this.lbError.BackColor = System.Drawing.Color.FromArgb(152, 51, 39);
            this.lbError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbError, "lbError");
            this.lbError.Name = "lbError";
            // 
            // pbTitle
            // 
            this.pbTitle.BackColor = System.Drawing.Color.Transparent;
            this.pbTitle.Image = SterilDisk.Properties.Resources.spdlogo2;
            resources.ApplyResources(this.pbTitle, "pbTitle");
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.TabStop = false;
            this.pbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDrag_MouseDown);
            this.pbTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDrag_MouseMove);
            // 
            // tbWarning
            // 
            this.tbWarning.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.tbWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbWarning, "tbWarning");
            this.tbWarning.ForeColor = System.Drawing.Color.Yellow;
            this.tbWarning.Name = "tbWarning";
            this.tbWarning.ReadOnly = true;
            // 
            // lMinimize
            // 
            this.lMinimize.BackColor = System.Drawing.Color.Transparent;
            this.lMinimize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lMinimize, "lMinimize");
            this.lMinimize.Name = "lMinimize";
            this.lMinimize.Click += new System.EventHandler(this.lMinimize_Click);
            // 
            // tGetTemp
            // 
            this.tGetTemp.Enabled = true;
            this.tGetTemp.Interval = 5000;
            this.tGetTemp.Tick += new System.EventHandler(this.tGetTemp_Tick);
            // 
            // tError
            // 
            this.tError.Enabled = true;
            this.tError.Interval = 1000;
            this.tError.Tick += new System.EventHandler(this.tEror_Tick);
            // 
            // fSterilDisk
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SterilDisk.Properties.Resources.skinslnotitle;
            this.Controls.Add(this.lMinimize);
            this.Controls.Add(this.tbWarning);
            this.Controls.Add(this.bWireless);
            this.Controls.Add(this.pbTitle);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.pTemp);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.pInfo);
            this.Controls.Add(this.bDownload);
            this.Controls.Add(this.bStart);
            this.Controls.Add(this.bConnect);
            this.Controls.Add(this.bSetup);
            this.Controls.Add(this.bAbout);
            this.Controls.Add(this.pbDrag);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fSterilDisk";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.fSterilDisk_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.fSterilDisk_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.fSterilDisk_DragEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDrag_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDrag_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbDrag)).EndInit();
            this.pInfo.ResumeLayout(false);
            this.pTemp.ResumeLayout(false);
            this.pTemp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
