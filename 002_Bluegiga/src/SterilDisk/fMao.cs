/*
 * Borderless dialog centred on its parent showing one image; clicking the picture closes it.
 */
using System;
using System.Windows.Forms;

namespace SterilDisk
{
    public partial class fMao : Form
    {
        public fMao()
        {
            InitializeComponent();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
