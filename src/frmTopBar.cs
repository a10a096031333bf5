using System;
using System.Windows.Forms;

namespace LorbeRio
{
    public partial class frmTopBar : Form
    {
        public event EventHandler MinimizeEvent;
        public event EventHandler ResizeEvent;
        public event EventHandler CloseEvent;
        private bool changingVisible;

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

        /// <summary>
        /// Mono dispatches messages while it maps or unmaps a form; a show or hide asked for from
        /// inside them is dropped, so the outer one is the last word.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (changingVisible) return;
            changingVisible = true;
            try
            {
                base.SetVisibleCore(value);
            }
            finally
            {
                changingVisible = false;
            }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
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
            if (!IsPinned && !Bounds.Contains(Cursor.Position))
            {
                Hide();
            }
        }
    }
}
