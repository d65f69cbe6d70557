/*
 * A diagnostic window shows one device's stored data and lets the user change some of it. The
 * constructor records when the window opened, then Set() fills every group from the device object
 * and its DIAGNOSTIC record. A one-second timer drives a clock built from the time passed in plus
 * the time since opening. Buttons reset the diagnostic thresholds, edit and write calibration
 * coefficients, read and write a thermocouple table as three sequenced packets, and convert
 * between counts and Celsius. An image can be saved as a .SE2 file, and dropping one .SE2 file
 * onto the window loads it into the device object and refreshes all fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TelnoNia;
using SolnoRel;

namespace SterilDisk
{
    public partial class fDiagnostic : Form
    {
        /// <summary>
        /// Device object that every handler reads from and writes to; set once in the constructor.
        /// </summary>
        SterilDiskDevice SDD;
        /// <summary>
        /// Clock time at the moment the window opened; DateTime.MinValue hides the clock group.
        /// </summary>
        DateTime offset;
        /// <summary>
        /// Local time taken when the constructor starts; tClock_Tick adds the time since then to
        /// offset.
        /// </summary>
        DateTime started;

        public fDiagnostic(SterilDiskDevice SDD, DateTime offset)
        {
            // Taken before InitializeComponent so the clock runs from the same instant as offset.
            started = DateTime.Now;
            this.offset = offset;
            InitializeComponent();
            this.SDD = SDD;
            // The timer is started before Set(), and its first tick comes one Interval (1000 ms)
            // later.
            tClock.Enabled = true;
            Set();
        }

        /// <summary>
        /// Set() is called from the constructor and again after a file drop. It only ever sets the
        /// highlight colours and disables bReset, and never undoes either, so a highlight or a
        /// disabled button from an earlier call remains after a reload.
        /// </summary>
        void Set()
        {
            Text = SDD.E2serial.ToString();

            DIAGNOSTIC diagnostic = SDD.getDIAGNOSTIC();
            uint timeSec;

            // With no valid diagnostic, the Bounds fields keep their placeholder text and Reset is
            // disabled, so bReset_Click only runs when a diagnostic was present here.
            if (diagnostic != null && diagnostic.isValid())
            {
                tbAbsoluteMaxCounts.Text = diagnostic.getMaximum().ToString();
                tbAbsoluteMaxCelsius.Text = SDD.countsToCelsius(diagnostic.getMaximum()).ToString("##0.00");
                if (diagnostic.MaximumAlarm())
                {
                    tbAbsoluteMaxCelsius.BackColor = Color.LightSalmon;
                    tbAbsoluteMaxCounts.BackColor = Color.LightSalmon;
                }

                timeSec = diagnostic.getSecAboveMaximum();
                // Seconds become ticks through a long multiply; for example, 3725 s is shown as
                // "01:02:05".
                tbMaxTime.Text = new TimeSpan((long)timeSec * TimeSpan.TicksPerSecond).ToString();

                tbMaxThresholdCounts.Text = diagnostic.getMaximumThreshold().ToString();
                tbMaxThresholdCelsius.Text = SDD.countsToCelsius(diagnostic.getMaximumThreshold()).ToString("##0.00");
                tbMinThresholdCounts.Text = diagnostic.getMinimumThreshold().ToString();
                tbMinThresholdCelsius.Text = SDD.countsToCelsius(diagnostic.getMinimumThreshold()).ToString("##0.00");

                timeSec = diagnostic.getSecBelowMinimum();
                tbMinTime.Text = new TimeSpan((long)timeSec * TimeSpan.TicksPerSecond).ToString();

                tbAbsoluteMinCounts.Text = diagnostic.getMinimum().ToString();
                tbAbsoluteMinCelsius.Text = SDD.countsToCelsius(diagnostic.getMinimum()).ToString("##0.00");

                if (diagnostic.MinimumAlarm())
                {
                    tbAbsoluteMinCelsius.BackColor = Color.LightBlue;
                    tbAbsoluteMinCounts.BackColor = Color.LightBlue;
                }
            }
            else
            {
                bReset.Enabled = false;
            }

            // Four uppercase hex digits, so a model value of 0x1A2 is shown as "01A2".
            tbModel.Text = SDD.model.ToString("X4");
            tbVersion.Text = SDD.Version;
            tbFlash.Text = SDD.flashSize.ToString();
            tbE2Rom.Text = SDD.e2romSize.ToString();
            tbType.Text = SDD.type.ToString();

            // Radio support comes from the serial number, while battery, high speed and float
            // precision are bits tested in the model word.
            cbRadio.Checked = SterilDiskDevice.HasRadioFromSerial(SDD.serial);
            cbCanAverage.Checked = SDD.currentMission.can_averages;
            cbQuartzed.Checked = SDD.IsQuarzed;
            cbTrigger.Checked = SDD.currentMission.can_trigger;
            cbStop.Checked = SDD.currentMission.can_stop;
            cbMeasureBattery.Checked = ((SDD.model & SterilDiskDevice.BATTERY_MEASURE) != 0);
            cbHiSpeed.Checked = ((SDD.model & SterilDiskDevice.HI_SPEED) != 0);
            cbFloatPrecision.Checked = ((SDD.model & SterilDiskDevice.FLOAT_COUNT) != 0);
            cbManualStart.Checked = SDD.can_start_manually;
            cbCanRecover.Checked = SDD.can_recover;
            cbRecoverable.Checked = SDD.recover_available;

            tbCalibrationParallelResistor.Text = SDD.parallelResistor.ToString();
            tbCalibrationComparisonResistor.Text = SDD.comparisonResistor.ToString();
            tbCalibrationNtcA.Text = SDD.ntcA.ToString();
            tbCalibrationNtcB.Text = SDD.ntcB.ToString();
            tbCalibrationNtcC.Text = SDD.ntcC.ToString();
            tbCalibrationNtcD.Text = SDD.ntcD.ToString();
            tbCalibrationRc0.Text = SDD.rc0.ToString();
            tbCalibrationRc1.Text = SDD.rc1.ToString();
            tbCalibrationRc2.Text = SDD.rc2.ToString();
            tbCalibrationRc3.Text = SDD.rc3.ToString();
            dtpCalibrationCalibratedOnDate.Value = SDD.E2Calibration;
            dtpCalibrationExpiryDate.Value = SDD.E2Expiry;

            tbMissionEpoch.Text = SDD.currentMission.epoch.ToString();
            tbMissionStartSeconds.Text = SDD.currentMission.start.ToString();
            // Start and Next are both second offsets from the mission epoch, turned into absolute
            // times here.
            tbMissionStartDateTime.Text = SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start).ToString();
            tbMissionPeriod.Text = SDD.currentMission.period.ToString();
            tbMissionAverages.Text = SDD.currentMission.averages.ToString();
            tbMissionNext.Text = SDD.currentMission.epoch.AddSeconds(SDD.currentMission.next).ToString();
            tbMissionCheckPeriod.Text = SDD.currentMission.checkPeriod.ToString();
            tbMissionCheckTrigger.Text = SDD.currentMission.checkTrigger.ToString();

            cMissionStarted.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_STARTED) != 0);
            cMissionStopped.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_STOPPED) != 0);
            cMissionMemFull.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_MEMFULL) != 0);
            cMissionManualStart.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_MARKBIT) != 0);
            cMissionRadio.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_RADIO) != 0);
            cMissionStartAbove.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_START_ABOVE) != 0);
            cMissionStartBelow.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_START_BELOW) != 0);
            cMissionRawData.Checked = ((SDD.currentMission.flags & SterilDiskMission.ACQ_FLAG_RAW_DATA) != 0);

            // Capacity is taken as half the flash size, using integer division. For example,
            // flashSize 65536 gives MaxAcq 32768, and with a period of 60 s its length is 1966080
            // s, shown as "22.18:08:00".
            tbMemoryMaxAcq.Text = (SDD.flashSize / 2).ToString();
            TimeSpan ts = new TimeSpan(TimeSpan.TicksPerSecond * (SDD.flashSize / 2) * (long)SDD.currentMission.period);
            tbMemoryMaxAcqLength.Text = ts.ToString();
            tbMemoryTotalAcq.Text = SDD.TotalAcq.ToString();
            ts = new TimeSpan(TimeSpan.TicksPerSecond * SDD.TotalAcq * (long)SDD.currentMission.period);
            tbMemoryTotalAcqLength.Text = ts.ToString();
            // Remaining equals capacity minus TotalAcq, and its length uses the same period.
            tbMemoryRemainingAcq.Text = (SDD.flashSize / 2 - SDD.TotalAcq).ToString();
            ts = new TimeSpan(TimeSpan.TicksPerSecond * (SDD.flashSize / 2 - SDD.TotalAcq) * (long)SDD.currentMission.period);
            tbMemoryRemainingAcqLength.Text = ts.ToString();
            // Percentage used, by integer arithmetic: TotalAcq 8192 of 32768 gives 819200 / 32768
            // = 25. It is clamped to 100 so the progress bar never gets a value above its maximum.
            uint perc = SDD.TotalAcq * 100 / (SDD.flashSize / 2);
            if (perc > 100) perc = 100;
            if (perc < 0) perc = 0;
            pbMemory.Value = (int)perc;
        }

        /// <summary>
        /// Both Celsius thresholds are checked before anything is asked or written, and the first
        /// bad field is marked and ends the click.
        /// </summary>
        private void bReset_Click(object sender, EventArgs e)
        {
            epError.Clear();

            double minThreshold = double.NaN;
            // TryParse accepts the culture's NaN symbol, so the IsNaN test also rejects text that
            // parses to NaN.
            if (!double.TryParse(tbMinThresholdCelsius.Text, out minThreshold) || double.IsNaN(minThreshold))
            {
                epError.SetError(tbMinThresholdCelsius, "Invalid value");
                return;
            }

            double maxThreshold = double.NaN;
            if (!double.TryParse(tbMaxThresholdCelsius.Text, out maxThreshold) || double.IsNaN(maxThreshold))
            {
                epError.SetError(tbMaxThresholdCelsius, "Invalid value");
                return;
            }

            // CONTINUE WITH DIAGNOSTIC RESET ?
            if (MessageBox.Show("CONTINUE WITH DIAGNOSTIC RESET ?", 
                "WARNING", 
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning) != DialogResult.OK)
                return;
            
            // A fresh diagnostic is fetched, not the one shown by Set(). Set() disables this
            // button when none was valid.
            DIAGNOSTIC diagnostic = SDD.getDIAGNOSTIC();

            diagnostic.reset();

            // The thresholds are converted from Celsius to counts and applied after reset(), then
            // the record goes back to the device and the E2ROM is written.
            diagnostic.setCountMinimum((float)SDD.celsiusToCounts(minThreshold));
            diagnostic.setCountMaximum((float)SDD.celsiusToCounts(maxThreshold));

            SDD.setDIAGNOSTIC(diagnostic);
            SDD.writeE2ROM();
        }

        private void fDiagnostic_Shown(object sender, EventArgs e)
        {
            cbManualStart.Focus();
        }

        /// <summary>
        /// Builds one tab-separated line of 12 fields: serial, calibration date, PR, CR, Ntc A–D
        /// and Rc 0–3. The values are read from the device object, not from the text boxes, so
        /// unwritten edits are not copied.
        /// </summary>
        private void bCalibration2Clipboard_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder(SDD.serial.ToString());
            sb.Append("\t");
            sb.Append(SDD.E2Calibration.ToString());
            sb.Append("\t");
            sb.Append(SDD.parallelResistor.ToString());
            sb.Append("\t");
            sb.Append(SDD.comparisonResistor.ToString());
            sb.Append("\t");
            sb.Append(SDD.ntcA.ToString());
            sb.Append("\t");
            sb.Append(SDD.ntcB.ToString());
            sb.Append("\t");
            sb.Append(SDD.ntcC.ToString());
            sb.Append("\t");
            sb.Append(SDD.ntcD.ToString());
            sb.Append("\t");
            sb.Append(SDD.rc0.ToString());
            sb.Append("\t");
            sb.Append(SDD.rc1.ToString());
            sb.Append("\t");
            sb.Append(SDD.rc2.ToString());
            sb.Append("\t");
            sb.Append(SDD.rc3.ToString());
            Clipboard.SetText(sb.ToString());
        }

        private void fDiagnostic_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are considered, and anything else shows the no-drop cursor.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            String[] fileNames = null;
            fileNames = (String[])e.Data.GetData(DataFormats.FileDrop);

            // Exactly one file whose extension, compared in lowercase, is ".se2" is accepted.
            // ".SE2" matches too, while two files or any other type are refused.
            if (fileNames.Length != 1 || !Path.GetExtension(fileNames[0]).ToLower().Equals(".se2"))
            {
                e.Effect = DragDropEffects.None;
            }
            else
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Runs only for drops that DragEnter accepted with Copy, so the extension was already
        /// checked there.
        /// </summary>
        private void fDiagnostic_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = null;
            fileNames = (String[])e.Data.GetData(DataFormats.FileDrop);

            if (fileNames == null || fileNames.Length != 1)
                return;

            // The whole file becomes the E2ROM image, and the coefficients are parsed from it
            // before Set() redraws every group with the new values.
            SDD.E2ROM = File.ReadAllBytes(fileNames[0]);

            SDD.coeffsFromE2ROM();

            Set();

        }

        private void tClock_Tick(object sender, EventArgs e)
        {
            // Without a clock time the group is hidden on the first tick and each later tick
            // returns at once, while the timer keeps running.
            if (offset == DateTime.MinValue)
            {
                if (gbClock.Visible) gbClock.Visible = false;
                return;
            }

            // Device time equals offset plus the real time elapsed since opening. For example, an
            // offset of 10:00:00 with 90 s elapsed shows 10:01:30.
            DateTime current = offset.AddSeconds((DateTime.Now - started).TotalSeconds);

            // Each label is written only when its two-digit text differs from what is shown.
            if (!current.Hour.ToString("00").Equals(lClockHour.Text)) lClockHour.Text = current.Hour.ToString("00");
            if (!current.Minute.ToString("00").Equals(lClockMinute.Text)) lClockMinute.Text = current.Minute.ToString("00");
            if (!current.Second.ToString("00").Equals(lClockSecond.Text)) lClockSecond.Text = current.Second.ToString("00");
        }

        /// <summary>
        /// Reads the table in three exchanges with sequence numbers 4, 5 and 6, each with a 1500 ms
        /// timeout. The grid is cleared first, so a timeout leaves only the rows received before
        /// it.
        /// </summary>
        private void bTCReadTable_Click(object sender, EventArgs e)
        {
            SolnoRel.communication comm = SDD.getCommunication();

            if (comm == null)
                return;

            // The first packet of the table uses sequence 4, and the write handler uses the same
            // numbering.
            ushort sequence = 4;

            // Clear current rows
            dgvTCTable.Rows.Clear();

            Int16 num = 0;
            Int16 rowsAdded = 0;

            try
            {
                for (int i = 0; i < 3; i++)
                {
                    // First packet
                    packetNET_READ_E2ROM request = new packetNET_READ_E2ROM();
                    packetNET_READ_E2ROM answer = new packetNET_READ_E2ROM();

                    request.sequence = sequence;

                    comm.exchangePacket(request, answer, 1500);

                    int pos = 0;

                    // Only the first answer has this data
                    if (request.sequence == 4)
                    {
                        System.Text.StringBuilder sb = new StringBuilder();
                        for (int j = 0; j < 8; j++)
                        {
                            char nextChar = (char)answer.content[j];

                            if (nextChar == '\0')
                            {
                                break; // Stop at null char
                            }

                            sb.Append(nextChar);
                        }

                        cbTCModel.Text = sb.ToString();
                        tbTCStart.Text = BitConverter.ToInt16(answer.content, 8).ToString();
                        tbTCStep.Text = BitConverter.ToInt16(answer.content, 10).ToString();

                        num = BitConverter.ToInt16(answer.content, 12);

                        tbTCNumPoints.Text = num.ToString();
                        tbTCScale.Text = BitConverter.ToSingle(answer.content, 14).ToString();

                        // skip first packet flags and initial conditions
                        pos += 18 + 2;
                    }

                    // Each 4-byte Int32 up to answer.size is read, but rows stop at num. For
                    // example, with a size of 64, the first packet gives (64 − 20) / 4 = 11 values
                    // and later packets give 16 each.
                    while (pos < answer.size)
                    {
                        if (rowsAdded < num)
                        {
                            dgvTCTable.Rows.Add(BitConverter.ToInt32(answer.content, pos).ToString());
                            rowsAdded++;
                        }

                        pos += 4;
                    }

                    sequence++;
                }
            }
            catch (errorTIMEOUT)
            {
            }
        }

        /// <summary>
        /// Mirrors the read layout: a header is built in the sequence-4 packet, then table values
        /// fill the rest of it and two more packets. Any header field that fails to parse ends the
        /// click before anything is sent.
        /// </summary>
        private void bTCWriteTable_Click(object sender, EventArgs e)
        {
            SolnoRel.communication comm = SDD.getCommunication();

            if (comm == null)
                return;

            // First packet
            packetNET_WRITE_E2ROM request = new packetNET_WRITE_E2ROM();
            packetNET_WRITE_E2ROM answer = new packetNET_WRITE_E2ROM();

            ushort sequence = 4;

            request.sequence = sequence;

            int i;
            for (i = 0; i < 8; i++)
            {
                // The model text is padded with zero bytes to 8, longer text is cut to 8, and each
                // char keeps only its low byte.
                request.content[i] = (i < cbTCModel.Text.Length ? (byte)cbTCModel.Text[i] : (byte)0);
            }

            Int16 sh;
            if (!Int16.TryParse(tbTCStart.Text, out sh)) return;
            // Int16 values are stored as their UInt16 bit pattern, so −5 is written as 0xFFFB.
            request.contentWriteUInt16((UInt16)sh, 0x08);

            if (!Int16.TryParse(tbTCStep.Text, out sh)) return;
            request.contentWriteUInt16((UInt16)sh, 0x0a);

            if (!Int16.TryParse(tbTCNumPoints.Text, out sh)) return;
            request.contentWriteUInt16((UInt16)sh, 0x0c);

            Single sg;
            if (!Single.TryParse(tbTCScale.Text, out sg)) return;
            request.contentWriteFloat(sg, 0x0e);

            // Bytes 0x12–0x13 are filled with 0xFFFF; the read handler skips these two bytes.
            request.contentWriteUInt16(0xffff, 0x12);

            // rows carries across packets, so the grid is written in order over all three. Rows
            // past the end of the grid and cells that are not integers are written as 0xFFFFFFFF.
            for (int rows = 0, pos = 0x14, j = 0; j < 3; j++)
            {
                // write all the registers            
                while (pos < request.size)
                {
                    if (rows < dgvTCTable.Rows.Count)
                    {
                        int value;
                        if (Int32.TryParse(Convert.ToString(dgvTCTable.Rows[rows].Cells[0].Value), out value))
                        {
                            request.contentWriteUInt32((UInt32)value, pos);
                        }
                        else
                        {
                            request.contentWriteUInt32(0xffffffff, pos);
                        }

                        rows++;
                    }
                    else
                    {
                        request.contentWriteUInt32(0xffffffff, pos);
                    }

                    pos += 4;
                }

                try
                {
                    // A failure in any exchange shows a message and stops. Packets sent before it
                    // stay written on the device.
                    comm.exchangePacket(request, answer, 4000);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error writing data");
                    return;
                }

                // The same request object is reused, so later packets overwrite their content from
                // offset 0, including the header bytes.
                pos = 0;
                request.sequence = ++sequence;
            }
        }

        /// <summary>
        /// Rejects any cell text that is not an Int32 and keeps the edit open with a row error. The
        /// new-row check returns early because the grid allows no added rows.
        /// </summary>
        private void dgvTCTable_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ((DataGridView)sender).Rows[e.RowIndex].ErrorText = "";

            if (((DataGridView)sender).Rows[e.RowIndex].IsNewRow)
                return;

            Int32 value;
            if (!Int32.TryParse(e.FormattedValue.ToString(), out value))
            {
                e.Cancel = true;

                ((DataGridView)sender).Rows[e.RowIndex].ErrorText = "Integer not valid";
            }
        }

        private void bCount2Celsius_Click(object sender, EventArgs e)
        {
            float cnt = float.NaN;
            if (!float.TryParse(tbCount.Text, out cnt))
            {
                epError.SetError(tbCount, "Invalid value");
                return;
            }

            // The result is shown with three decimals, so 25.5 is shown as "25.500".
            tbCelsius.Text = SDD.countsToCelsius(cnt).ToString("##0.000");
        }

        private void bCelsius2Count_Click(object sender, EventArgs e)
        {
            float cels = float.NaN;
            if (!float.TryParse(tbCelsius.Text, out cels))
            {
                epError.SetError(tbCelsius, "Invalid value");
                return;
            }

            // The result is shown with five decimals, so 1234.5 is shown as "1234.50000".
            tbCount.Text = SDD.celsiusToCounts(cels).ToString("#0.00000");

        }

        /// <summary>
        /// One checkbox unlocks or relocks all ten coefficient boxes, both date pickers and the
        /// Write button, which the designer sets read-only or disabled.
        /// </summary>
        private void cCalibrationEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbCalibrationParallelResistor.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationComparisonResistor.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationNtcA.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationNtcB.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationNtcC.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationNtcD.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationRc0.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationRc1.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationRc2.ReadOnly = !cCalibrationEnable.Checked;
            tbCalibrationRc3.ReadOnly = !cCalibrationEnable.Checked;

            bCalibrationWrite.Enabled = cCalibrationEnable.Checked;
            dtpCalibrationCalibratedOnDate.Enabled = cCalibrationEnable.Checked;
            dtpCalibrationExpiryDate.Enabled = cCalibrationEnable.Checked;
        }

        private void bCalibrationWrite_Click(object sender, EventArgs e)
        {
            // Every field is checked before any is assigned, so a field that is not a number
            // leaves SDD as it was and marks that field.
            epError.Clear();
            foreach (TextBox tb in new TextBox[] { tbCalibrationParallelResistor, tbCalibrationComparisonResistor, tbCalibrationNtcA, tbCalibrationNtcB, tbCalibrationNtcC, tbCalibrationNtcD, tbCalibrationRc0, tbCalibrationRc1, tbCalibrationRc2, tbCalibrationRc3 })
            {
                float value;
                if (!float.TryParse(tb.Text, out value))
                {
                    epError.SetError(tb, "Invalid value");
                    return;
                }
            }
            // Each text has already parsed with the same method and culture, so these Parse calls
            // take the validated values.
            SDD.parallelResistor = float.Parse(tbCalibrationParallelResistor.Text);
            SDD.comparisonResistor = float.Parse(tbCalibrationComparisonResistor.Text);
            SDD.ntcA = float.Parse(tbCalibrationNtcA.Text);
            SDD.ntcB = float.Parse(tbCalibrationNtcB.Text);
            SDD.ntcC = float.Parse(tbCalibrationNtcC.Text);
            SDD.ntcD = float.Parse(tbCalibrationNtcD.Text);
            SDD.rc0 = float.Parse(tbCalibrationRc0.Text);
            SDD.rc1 = float.Parse(tbCalibrationRc1.Text);
            SDD.rc2 = float.Parse(tbCalibrationRc2.Text);
            SDD.rc3 = float.Parse(tbCalibrationRc3.Text);
            SDD.E2Calibration = dtpCalibrationCalibratedOnDate.Value;
            SDD.E2Expiry = dtpCalibrationExpiryDate.Value;

            // The device fields keep the new values whether or not the write succeeds, and the
            // fields shown are not reloaded.
            MessageBox.Show(SDD.writeE2ROM() ? "Data Written" : "Error writing data");
        }

        private void bSaveSE2_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();

            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "SE2";
            // The default name is the serial padded to ten digits plus the year, month and day, so
            // serial 1234 begins "0000001234_".
            sfd.FileName = SDD.serial.ToString("0000000000") + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + ".SE2";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            sfd.OverwritePrompt = true;
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Stream file;

            try
            {
                if ((file = sfd.OpenFile()) != null)
                {
                    using (file)
                    {
                        // The raw E2ROM image is written unchanged, which is the same format the
                        // drop handler reads back. The using block closes the file even if Write
                        // throws.
                        file.Write(SDD.E2ROM, 0, SDD.E2ROM.Length);
                    }

                    MessageBox.Show("CALIBRATION SAVED TO " + sfd.FileName);
                }
            }
            catch (Exception)
            {
                // Any exception from opening or writing ends here with a message, and the dialog
                // is not shown again.
                MessageBox.Show("ERROR SAVING CALIBRATION");
            }
        }
    }
}
