using System;
using System.Windows.Forms;

namespace SterilDisk
{
    public partial class fProfile : Form
    {
        /// <summary>
        /// The new profile; read it only after DialogResult is OK.
        /// </summary>
        public PROFILES.PROFILE Profile;

        public fProfile()
        {
            InitializeComponent();
            // The fields start from the default profile.
            Profile = new PROFILES.PROFILE();
            ucProfile1.P2C(Profile);
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // On failure the error mark stays and the dialog stays open.
            if (!ucProfile1.Check())
                return;
            ucProfile1.C2P(Profile);
            DialogResult = DialogResult.OK;
        }
    }
}
