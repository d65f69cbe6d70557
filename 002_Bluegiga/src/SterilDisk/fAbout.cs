using System.Reflection;
using System.Windows.Forms;

namespace SterilDisk
{
    /// <summary>
    /// Program name, version and company, as the assembly gives them.
    /// </summary>
    public partial class fAbout : Form
    {
        public fAbout()
        {
            InitializeComponent();
            lProduct.Text = Application.ProductName;
            lVersion.Text = Strings.strVersion + ": " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lCompany.Text = Application.CompanyName;
        }
    }
}
