using System.Windows.Forms;

namespace LorbeRio
{
    /// <summary>
    /// Identifies a screen: shown centred on the screen that the pointer is over in the menu.
    /// </summary>
    public partial class frmId : Form
    {
        public frmId()
        {
            InitializeComponent();
        }
    }
}
