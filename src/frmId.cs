using System.Windows.Forms;

namespace LorbeRio
{
    /// <summary>
    /// Identifies a screen: shown centred on the screen that the pointer is over in the menu.
    /// </summary>
    public partial class frmId : Form
    {
        private const int WS_POPUP = unchecked((int)0x80000000);

        public frmId()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A pop-up that takes no activation, so the open menu stays open.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= WS_POPUP;
                return cp;
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
