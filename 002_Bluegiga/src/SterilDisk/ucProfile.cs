using System;
using System.Windows.Forms;

namespace SterilDisk
{
    public partial class ucProfile : UserControl
    {
        public ucProfile()
        {
            InitializeComponent();
        }

        public void P2C(PROFILES.PROFILE P)
        {
            tbName.Text = P.Name;
            // Formatting and the later parse both use the current culture, so a value shown here
            // reads back unchanged.
            tbMaxT.Text = P.MaxT.ToString();
            tbMaxP.Text = P.MaxP.ToString();
        }

        public void C2P(PROFILES.PROFILE P)
        {
            P.Name = tbName.Text;
            P.MaxT = Convert.ToDouble(tbMaxT.Text);
            P.MaxP = Convert.ToDouble(tbMaxP.Text);
        }

        /// <summary>
        /// Clears old error icons, then stops at the first bad field and marks only that box.
        /// </summary>
        public bool Check()
        {
            epError.Clear();

            if (tbName.Text.Length == 0)
            {
                epError.SetError(tbName, "ProfileName Not Valid");
                return false;
            }

            double MaxT;
            try
            {
                MaxT = Convert.ToDouble(tbMaxT.Text);
            }
            catch (Exception)
            {

                epError.SetError(tbMaxT, "Max T Value Not Valid");
                return false;

            }

            double MaxP;
            try
            {
                MaxP = Convert.ToDouble(tbMaxP.Text);
            }
            catch (Exception)
            {

                epError.SetError(tbMaxP, "Max P Value Not Valid");
                return false;

            }

            return true;
        }
    }
}
