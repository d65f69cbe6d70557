/*
 * Read-only display of an ANALYSIS. Set writes the unit into the three unit labels, puts Label in
 * the group box caption and shows Z, N and Cutoff as current-culture text.
 */
namespace SterilDisk
{
    using System;
    using System.Windows.Forms;
    using System.Resources;

    public partial class ucAnalysisSmall : UserControl
    {
        public ucAnalysisSmall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// a must be non-null, since its fields are read without a check.
        /// </summary>
        public void Set(string Unit, ANALYSIS a)
        {
            if (!lZUnit.Text.Equals(Unit))
                lZUnit.Text = Unit;
            if (!lNUnit.Text.Equals(Unit))
                lNUnit.Text = Unit;
            if (!lCutoffUnit.Text.Equals(Unit))
                lCutoffUnit.Text = Unit;

            gbAnalysis.Text = a.Label;
            tbZ.Text = a.Z.ToString();
            tbN.Text = a.N.ToString();
            tbCutoff.Text = a.Cutoff.ToString();

        }
    }
}
