/*
 * Shows a server name and passes minimize, resize and close clicks on to its owner through events.
 * Unless pinned, it hides once the pointer leaves it.
 */
using System;
using System.Windows.Forms;

namespace LorbeRio
{
    public partial class frmTopBar : Form
    {
        public event EventHandler MinimizeEvent;
        public event EventHandler ResizeEvent;
        public event EventHandler CloseEvent;

        public frmTopBar()
        {
            InitializeComponent();
        }

        public string ServerName
        {
            get { return lblServerName.Text; }
            set { lblServerName.Text = value; }
        }

        public bool IsPinned
        {
            get { return chkPin.Checked; }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            // Each click is passed on with the bar as sender; with no handler attached, it does
            // nothing.
            if (MinimizeEvent != null) MinimizeEvent(this, e);
        }

        private void btnResize_Click(object sender, EventArgs e)
        {
            if (ResizeEvent != null) ResizeEvent(this, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseEvent != null) CloseEvent(this, e);
        }

        /// <summary>
        /// An unpinned bar hides once the pointer has left it, not when it moves onto a button.
        /// </summary>
        private void frmTopBar_MouseLeave(object sender, EventArgs e)
        {
            // A top-level form's Bounds and Cursor.Position are both in screen coordinates, so
            // they can be compared directly.
            if (!IsPinned && !Bounds.Contains(Cursor.Position))
            {
                Hide();
            }
        }
    }
}
