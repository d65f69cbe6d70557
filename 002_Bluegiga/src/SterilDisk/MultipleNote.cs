using System.Windows.Forms;

namespace SterilDisk
{
    /// <summary>
    /// Asks the note of the next multi-bay slot. The caller reads tbNote after it closes, and
    /// stops asking once cSameForRemaining is ticked.
    /// </summary>
    public partial class MultipleNote : Form
    {
        public MultipleNote()
        {
            InitializeComponent();
        }
    }
}
