using System.Windows.Forms;

namespace LorbeRio
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            System.Reflection.AssemblyName assembly = typeof(frmAbout).Assembly.GetName();
            lblName.Text = assembly.Name;
            // ToString(3) gives major.minor.build, e.g. 1.2.3 for 1.2.3.4.
            lblVersion.Text = "Version " + assembly.Version.ToString(3);
        }
    }
}
