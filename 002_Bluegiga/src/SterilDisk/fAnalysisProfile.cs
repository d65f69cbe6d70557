/*
 * Dialog for entering a new analysis profile in the embedded ucAnalysis control. OK validates
 * against the passed list, stores the result in the public analysis field and sets DialogResult to
 * OK.
 */
namespace SterilDisk
{
    using System;
    using System.Windows.Forms;

    public partial class fAnalysisProfile : Form
    {
        public ANALYSIS analysis;

        public fAnalysisProfile(string LethalityLabel, ANALYSES analyses)
        {
            this.InitializeComponent();
            analysis = null;
            // Passing null makes the control start from a default ANALYSIS.
            ucAnalysis1.Set(LethalityLabel, analyses, analysis);
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            if (!ucAnalysis1.Check())
                return;
            analysis = ucAnalysis1.Get();
            if (analysis != null)
                DialogResult = DialogResult.OK;
        }
    }
}
