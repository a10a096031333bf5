using System.Windows.Forms;

namespace LorbeRio
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblName.Text = Application.ProductName;
            lblVersion.Text = "Version " + typeof(frmAbout).Assembly.GetName().Version.ToString(3);
        }
    }
}
