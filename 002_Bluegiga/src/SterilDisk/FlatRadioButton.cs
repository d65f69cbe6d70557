using System.Windows.Forms;

namespace SterilDisk
{
}
