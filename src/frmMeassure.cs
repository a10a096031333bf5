/*
 * Lets the user size this window by hand while a label shows the size. OK stores that size as a
 * CDevMode, so DevMode stays null after Cancel.
 */
using System;
using System.Windows.Forms;

namespace LorbeRio
{
    public partial class frmMeassure : Form
    {
        private CDevMode devMode;

        public frmMeassure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The measured size, set when the window is closed with OK.
        /// </summary>
        public CDevMode DevMode
        {
            get { return devMode; }
        }

        private void frmMeassure_Resize(object sender, EventArgs e)
        {
            // Width and Height are the outer window size, borders included, and OK stores the same
            // values.
            lblSize.Text = String.Format("{0} x {1}", Width, Height);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            devMode = new CDevMode();
            devMode.Width = Width;
            devMode.Height = Height;
        }
    }
}
