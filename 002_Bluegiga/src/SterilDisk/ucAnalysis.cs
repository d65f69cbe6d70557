/*
 * Edits one ANALYSIS through text boxes. Set shows the values and keeps the list used for
 * duplicate-name checks, and Check validates the text. Get runs Check again and writes the parsed
 * values back into the same object Set received, then returns it. Errors appear through the
 * ErrorProvider next to the first box that fails.
 */
namespace SterilDisk
{
    using System;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Resources;

    public partial class ucAnalysis : UserControl
    {
        ANALYSIS analysis;
        ANALYSES Analyses;
        /// <summary>
        /// Localized error messages are looked up in the SterilDisk.Strings resources.
        /// </summary>
        private ResourceManager locRM;

        public ucAnalysis()
        {
            InitializeComponent();
            locRM = new ResourceManager("SterilDisk.Strings", Assembly.GetExecutingAssembly());
            Analyses = null;

            BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The unit text goes into all three unit labels. A null a is replaced by a fresh default
        /// ANALYSIS, and that object is the one Get later fills and returns.
        /// </summary>
        public void Set(string Unit, ANALYSES Analyses, ANALYSIS a = null)
        {
            if (!lZUnit.Text.Equals(Unit))
                lZUnit.Text = Unit;
            if (!lNUnit.Text.Equals(Unit))
                lNUnit.Text = Unit;
            if (!lCutoffUnit.Text.Equals(Unit))
                lCutoffUnit.Text = Unit;

            this.Analyses = Analyses;

            if (a == null)
                a = new ANALYSIS();
            analysis = a;

            tbName.Text = a.Name;
            tbLabel.Text = a.Label;
            // Numbers are shown with current-culture formatting, which matches the
            // culture-dependent parsing in Check and Get.
            tbZ.Text = a.Z.ToString();
            tbN.Text = a.N.ToString();
            tbCutoff.Text = a.Cutoff.ToString();
        }

        /// <summary>
        /// Write-only: one assignment switches editing on or off for all five text boxes.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                tbName.ReadOnly = tbLabel.ReadOnly = tbZ.ReadOnly = tbN.ReadOnly = tbCutoff.ReadOnly = value;
            }
        }

        /// <summary>
        /// Stops at the first failure. The name must not be empty and must differ from every name
        /// in Analyses, ignoring case and surrounding spaces. Then Z, N and Cutoff must parse, and
        /// Cutoff may not exceed N: with N 121.11, Cutoff 130 fails while 121.11 passes.
        /// </summary>
        public bool Check()
        {
            epError.Clear();
            if (tbName.Text.Equals(string.Empty))
            { epError.SetError(tbName, locRM.GetString("strInvalidValue")); return false; }
            if (Analyses != null)
                foreach (var item in Analyses.Items)
                {
                    if (item.Name.Trim().ToUpper().Equals(tbName.Text.Trim().ToUpper()))
                    {
                        epError.SetError(tbName, "Same name exists"); 
                        return false;
                    }
                }

            double Z = double.NaN;
            if (!double.TryParse(tbZ.Text, out Z))
            { epError.SetError(tbZ, locRM.GetString("strInvalidValue")); return false; }

            double N = double.NaN;
            if (!double.TryParse(tbN.Text, out N))
            { epError.SetError(tbN, locRM.GetString("strInvalidValue")); return false; }

            double Cutoff = double.NaN;
            if (!double.TryParse(tbCutoff.Text, out Cutoff))
            { epError.SetError(tbCutoff, locRM.GetString("strInvalidValue")); return false; }
            if (Cutoff > N)
            { epError.SetError(tbCutoff, locRM.GetString("strCutOffError")); return false; }

            return true;
        }

        /// <summary>
        /// Returns null when Check fails. Otherwise it changes and returns the object held since
        /// Set, so a caller that passed an existing profile sees that same instance altered.
        /// </summary>
        public ANALYSIS Get()
        {
            if (!Check())
                return null;
            analysis.Name = tbName.Text;
            analysis.Label = tbLabel.Text;
            // Parse cannot fail here, because Check has just accepted the same text.
            analysis.Z = double.Parse(tbZ.Text);
            analysis.N = double.Parse(tbN.Text);
            analysis.Cutoff = double.Parse(tbCutoff.Text);
            return analysis;
        }
    }
}
