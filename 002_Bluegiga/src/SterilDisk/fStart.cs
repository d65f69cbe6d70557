/*
 * Shows a dialog that collects a start moment, a repeat period and an optional stop duration, and
 * returns them through public fields once it closes with OK. The caller sets the Can_ flags after
 * construction and before the form loads, and fStart_Load uses them to show or hide the matching
 * controls. Accepting checks the radio options, turns the day, hour, minute and second boxes into
 * seconds, and saves the last period entries to settings. Errors appear in a label that the timer
 * hides a few seconds later.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace SterilDisk
{
    public partial class fStart : Form
    {
        /// <summary>
        /// The constructor resets Can_Stop and Can_Trigger to false, while Can_Start_Manually keeps
        /// the bool default of false, so callers must set all of them before Load runs.
        /// </summary>
        public bool Can_Stop;
        public bool Can_Trigger;
        public bool Can_Start_Manually;
        public DateTime Start;
        /// <summary>
        /// Period and Stop are in seconds, and Stop is UInt32.MaxValue when no stop duration is
        /// used.
        /// </summary>
        public UInt32 Period;
        public UInt32 Stop;
        /// <summary>
        /// Records when the error label was last shown, so tError_Tick can time how long it stays
        /// visible.
        /// </summary>
        DateTime dtErrorStart;
        private ResourceManager locRM;
        private UInt32 Serial;

        /// <summary>
        /// InitializeComponent must run before the period boxes are filled, because it creates
        /// them; the boxes are then restored from the last saved entries.
        /// </summary>
        public fStart(UInt32 Serial)
        {
            this.Serial = Serial;
            locRM = new System.Resources.ResourceManager("SterilDisk.Strings", Assembly.GetExecutingAssembly());

            InitializeComponent();
            tbPDays.Text = SDS.LastPeriodGG;
            tbPHours.Text = SDS.LastPeriodHH; 
            tbPMinutes.Text = SDS.LastPeriodMM;
            tbPSec.Text = SDS.LastPeriodSS;
            Can_Stop = false;
            Can_Trigger = false;

        }

        private void fStart_Load(object sender, EventArgs e)
        {
            cTemperatureStart.Visible = Can_Trigger;
            cTemperatureStart.Enabled = Can_Trigger;
            tbStartTemperatue.Visible = Can_Trigger;
            tbStartTemperatue.Enabled = Can_Trigger;

            cManualStart.Visible = Can_Start_Manually;
            cManualStart.Enabled = Can_Start_Manually;
            cStopAfter.Visible  = Can_Stop;
            gbStopAfter.Visible = Can_Stop;

            tbSDays.Enabled = cStopAfter.Checked;
            tbSHours.Enabled = cStopAfter.Checked;
            tbSMinutes.Enabled = cStopAfter.Checked;
            tbSSec.Enabled = cStopAfter.Checked;

            // The radio boxes are hidden and unticked when the serial shows no radio, so
            // btnAccept_Click never sees a stale tick on a hidden box.
            cEnableRadio.Visible = SterilDiskDevice.HasRadioFromSerial(Serial);
            if (!cEnableRadio.Visible) cEnableRadio.Checked = false;
            cRadioOnly.Visible = cEnableRadio.Visible;
            if (!cRadioOnly.Visible) cRadioOnly.Checked = false;
        }

        /// <summary>
        /// The radio questions come before parsing, and answering No changes the checkbox and
        /// carries on instead of cancelling.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if(SterilDiskDevice.HasRadioFromSerial(Serial) && !cEnableRadio.Checked)
                if(MessageBox.Show(locRM.GetString("strEnableRadioWarning"), locRM.GetString("strAsk"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    cEnableRadio.Checked = true;

            if (SterilDiskDevice.HasRadioFromSerial(Serial) && cRadioOnly.Checked)
                if (MessageBox.Show(locRM.GetString("strOnlyRadioWarning"), locRM.GetString("strAsk"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    cRadioOnly.Checked = false;



            // Takes the date from one picker and the time of day from the other, and drops any
            // milliseconds.
            Start = new DateTime(dtStartDate.Value.Year, dtStartDate.Value.Month, dtStartDate.Value.Day, dtStartTime.Value.Hour, dtStartTime.Value.Minute, dtStartTime.Value.Second);
            try
            {
                // Empty boxes become "0" so Convert does not throw. For example, 1 day, 2 h, 3 min
                // and 4 s gives 86400 + 7200 + 180 + 4 = 93784 seconds.
                if (tbPDays.Text.Length == 0) tbPDays.Text = "0";
                if (tbPHours.Text.Length == 0) tbPHours.Text = "0";
                if (tbPMinutes.Text.Length == 0) tbPMinutes.Text = "0";
                if (tbPSec.Text.Length == 0) tbPSec.Text = "0";
                Period = (Convert.ToUInt32(tbPDays.Text) * 24 * 3600) +
                                    (Convert.ToUInt32(tbPHours.Text) * 3600) +
                                    (Convert.ToUInt32(tbPMinutes.Text) * 60) +
                                    (Convert.ToUInt32(tbPSec.Text));

                // A zero period keeps the form open and puts 1 in the seconds box, so a second
                // Accept passes this check.
                if (Period < 1) 
                { 
                    MessageBox.Show(locRM.GetString("strPeriodError"),
                    locRM.GetString(""), MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    tbPSec.Text = "1";
                    return;
                }


                // The converted value is thrown away; this line only makes text that is not a
                // 16-bit unsigned number fall into the catch.
                if (tbRNN.Visible) Convert.ToUInt16(tbRNN.Text);


                if (cStopAfter.Visible && cStopAfter.Checked)
                { 
                    if (tbSDays.Text.Length == 0) tbSDays.Text = "0";
                    if (tbSHours.Text.Length == 0) tbSHours.Text = "0";
                    if (tbSMinutes.Text.Length == 0) tbSMinutes.Text = "0";
                    if (tbSSec.Text.Length == 0) tbSSec.Text = "0";
                    Stop = (Convert.ToUInt32(tbSDays.Text) * 24 * 3600) +
                                        (Convert.ToUInt32(tbSHours.Text) * 3600) +
                                        (Convert.ToUInt32(tbSMinutes.Text) * 60) +
                                        (Convert.ToUInt32(tbSSec.Text));
                }
                else
                {
                    Stop = UInt32.MaxValue;
                }

            }
            catch (Exception exc) 
            { 
                // Any bad or negative entry shows the full exception text here and keeps the
                // dialog open.
                lbError.Text = exc.ToString();
                lbError.Visible = true;
                dtErrorStart = DateTime.Now;
                return;
            }


            // The period is saved before the temperature check below, so it is kept even when that
            // check rejects the entry.
            if (!tbPDays.Text.Equals(SDS.LastPeriodGG))
            {
                SDS.LastPeriodGG = tbPDays.Text;
                SDS.Save();
            }

            if (!tbPHours.Text.Equals(SDS.LastPeriodHH))
            {
                SDS.LastPeriodHH = tbPHours.Text;
                SDS.Save();
            }

            if (!tbPMinutes.Text.Equals(SDS.LastPeriodMM))
            {
                SDS.LastPeriodMM = tbPMinutes.Text;
                SDS.Save();
            }

            if (!tbPSec.Text.Equals(SDS.LastPeriodSS))
            {
                SDS.LastPeriodSS = tbPSec.Text;
                SDS.Save();
            }


            if (cTemperatureStart.Visible && cTemperatureStart.Checked)
            {
                double d = 0.0;
                // The temperature is only checked to see that it parses, using the current
                // culture, and the parsed value is not kept.
                if (!Double.TryParse(tbStartTemperatue.Text, out d))
                {
                    lbError.Text = locRM.GetString("strStartTempNotValid");
                    lbError.Visible = true;
                    dtErrorStart = DateTime.Now;
                    return;
                }
            }

            // The caller should read Start, Period and Stop only after an OK result.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void tError_Tick(object sender, EventArgs e)
        {
            if (!lbError.Visible) return;
            // Seconds is only the seconds part of the elapsed time, not the total. On 1000 ms
            // ticks, the label hides on the first tick after about six seconds.
            if ((DateTime.Now - dtErrorStart).Seconds > 5) lbError.Visible = false;
        }

        private void cStopAfter_CheckedChanged(object sender, EventArgs e)
        {
            tbSDays.Enabled = cStopAfter.Checked;
            tbSHours.Enabled = cStopAfter.Checked;
            tbSMinutes.Enabled = cStopAfter.Checked;
            tbSSec.Enabled = cStopAfter.Checked;
        }

        /// <summary>
        /// The designer wires both the manual-start and temperature-start boxes to this handler, so
        /// ticking either one disables the fixed start time and hides its pickers.
        /// </summary>
        private void cManualStart_CheckedChanged(object sender, EventArgs e)
        {
            gbStart.Enabled = !cManualStart.Checked && !cTemperatureStart.Checked;
            dtStartDate.Visible = gbStart.Enabled;
            dtStartTime.Visible = gbStart.Enabled;
        }


    }
}
