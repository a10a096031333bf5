namespace LorbeRio
{
    partial class frmTopBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkPin = new System.Windows.Forms.CheckBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.btnResize = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkPin
            // 
            this.chkPin.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkPin.Location = new System.Drawing.Point(2, 2);
            this.chkPin.Name = "chkPin";
            this.chkPin.Size = new System.Drawing.Size(40, 24);
            this.chkPin.TabIndex = 0;
            this.chkPin.Text = "Pin";
            this.chkPin.MouseLeave += new System.EventHandler(this.frmTopBar_MouseLeave);
            // 
            // lblServerName
            // 
            this.lblServerName.Location = new System.Drawing.Point(44, 2);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(252, 24);
            this.lblServerName.TabIndex = 1;
            this.lblServerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblServerName.MouseLeave += new System.EventHandler(this.frmTopBar_MouseLeave);
            // 
            // btnMinimize
            // 
            this.btnMinimize.Location = new System.Drawing.Point(298, 2);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(32, 24);
            this.btnMinimize.TabIndex = 2;
            this.btnMinimize.Text = "_";
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            this.btnMinimize.MouseLeave += new System.EventHandler(this.frmTopBar_MouseLeave);
            // 
            // btnResize
            // 
            this.btnResize.Location = new System.Drawing.Point(332, 2);
            this.btnResize.Name = "btnResize";
            this.btnResize.Size = new System.Drawing.Size(32, 24);
            this.btnResize.TabIndex = 3;
            this.btnResize.Text = "[ ]";
            this.btnResize.Click += new System.EventHandler(this.btnResize_Click);
            this.btnResize.MouseLeave += new System.EventHandler(this.frmTopBar_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(366, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(32, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseLeave += new System.EventHandler(this.frmTopBar_MouseLeave);
            // 
            // frmTopBar
            // 
            this.ClientSize = new System.Drawing.Size(400, 28);
            this.Controls.Add(this.chkPin);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnResize);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTopBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.MouseLeave += new System.EventHandler(this.frmTopBar_MouseLeave);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chkPin;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Button btnMinimize;
        private System.Windows.Forms.Button btnResize;
        private System.Windows.Forms.Button btnClose;
    }
}
