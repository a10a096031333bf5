namespace LorbeRio
{
    partial class frmRDC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRDC));
            this.rdp = new AxMSTSCLib.AxMsRdpClient7NotSafeForScripting();
            this.topLine1 = new TopLine();
            ((System.ComponentModel.ISupportInitialize)(this.rdp)).BeginInit();
            this.SuspendLayout();
            // 
            // rdp
            // 
            this.rdp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdp.Enabled = true;
            this.rdp.Location = new System.Drawing.Point(0, 0);
            this.rdp.Name = "rdp";
            this.rdp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("rdp.OcxState")));
            this.rdp.Size = new System.Drawing.Size(704, 464);
            this.rdp.TabIndex = 0;
            this.rdp.OnDisconnected += new AxMSTSCLib.IMsTscAxEvents_OnDisconnectedEventHandler(this.rdp_OnDisconnected);
            this.rdp.OnAutoReconnecting += new AxMSTSCLib.IMsTscAxEvents_OnAutoReconnectingEventHandler(this.rdp_OnAutoReconnecting);
            // 
            // topLine1
            // 
            this.topLine1.BackColor = System.Drawing.Color.Magenta;
            this.topLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topLine1.Location = new System.Drawing.Point(0, 0);
            this.topLine1.Name = "topLine1";
            this.topLine1.Size = new System.Drawing.Size(704, 1);
            this.topLine1.TabIndex = 4;
            this.topLine1.MouseEnter += new System.EventHandler(this.topLine1_MouseEnter);
            this.topLine1.MouseLeave += new System.EventHandler(this.topLine1_MouseLeave);
            this.topLine1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topLine1_MouseMove);
            // 
            // frmRDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 464);
            this.Controls.Add(this.topLine1);
            this.Controls.Add(this.rdp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmRDC";
            this.Text = "R-Tree Gold";
            this.Activated += new System.EventHandler(this.frmRDC_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRDC_FormClosing);
            this.ResizeBegin += new System.EventHandler(this.frmRDC_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.frmRDC_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.frmRDC_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.rdp)).EndInit();
            this.ResumeLayout(false);
        }

        private AxMSTSCLib.AxMsRdpClient7NotSafeForScripting rdp;
        private TopLine topLine1;
    }
}
