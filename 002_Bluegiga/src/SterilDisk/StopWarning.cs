using System.Windows.Forms;

namespace SterilDisk
{
    /// <summary>
    /// Confirms stopping the missions of several multi-bay slots. OK goes on, Cancel aborts;
    /// the caller reads cNeverShowAgain either way.
    /// </summary>
    public partial class StopWarning : Form
    {
        public StopWarning()
        {
            InitializeComponent();
        }
    }
}
