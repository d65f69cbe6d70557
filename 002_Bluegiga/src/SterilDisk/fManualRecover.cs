/*
 * Lets the user choose a start moment and a repeat interval in seconds. The constructor loads both
 * into the controls through the private setters, and the public getters read them back from the
 * controls afterwards. Accept closes with OK only when the interval is nonzero.
 */
using System;
using System.Windows.Forms;

namespace SterilDisk
{
    public partial class fManualRecover : Form
    {
        public fManualRecover(DateTime start, uint rate)
        {
            // InitializeComponent must run first, because both setters return early while the
            // controls are null and would drop the values.
            InitializeComponent();
            Start = start;
            Rate = rate;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // A zero rate leaves the dialog open, and any unparsable field also yields zero.
            if (Rate == 0)
                return;
            DialogResult = DialogResult.OK;
        }

        public DateTime Start
        {
            get
            {
                if (dtStartDate == null || dtStartTime == null)
                    return DateTime.Now.AddDays(-1);
                // Takes the date from the date picker and the time of day from the time picker.
                return new DateTime(dtStartDate.Value.Year, dtStartDate.Value.Month, dtStartDate.Value.Day, dtStartTime.Value.Hour,
                    dtStartTime.Value.Minute, dtStartTime.Value.Second);
            }
            private set
            {
                if (dtStartDate == null || dtStartTime == null)
                    return;
                dtStartDate.Value = value;
                dtStartTime.Value = value;
            }
        }

        public uint Rate
        {
            get
            {
                if (tbPDays == null || tbPHours == null || tbPMinutes == null || tbPSec == null) return 0;
                uint pd = 0;
                // An empty box counts as 0, while non-numeric text makes the whole rate 0. For
                // example, 1 d, 2 h, 3 m and 4 s gives 86400 + 7200 + 180 + 4 = 93784 seconds.
                if (tbPDays.Text.Length > 0 && !uint.TryParse(tbPDays.Text, out pd)) return 0;
                uint ph = 0;
                if (tbPHours.Text.Length > 0 && !uint.TryParse(tbPHours.Text, out ph)) return 0;
                uint pm = 0;
                if (tbPMinutes.Text.Length > 0 && !uint.TryParse(tbPMinutes.Text, out pm)) return 0;
                uint ps = 0;
                if (tbPSec.Text.Length > 0 && !uint.TryParse(tbPSec.Text, out ps)) return 0;
                return pd * 24 * 3600 + ph * 3600 + pm * 60 + ps;
            }
            private set
            {
                if (tbPDays == null || tbPHours == null || tbPMinutes == null || tbPSec == null) return;
                // Going back through TimeSpan, 93784 seconds splits into 1, 2, 3 and 4, and the
                // days box takes whatever exceeds 23:59:59.
                TimeSpan ts = new TimeSpan((long)value * TimeSpan.TicksPerSecond);
                tbPDays.Text = ts.Days.ToString();
                tbPHours.Text = ts.Hours.ToString();
                tbPMinutes.Text = ts.Minutes.ToString();
                tbPSec.Text = ts.Seconds.ToString();
            }
        }
    }
}
