/*
 * Opens a session in the control's own full-screen mode, at the resolution of the monitor the form
 * is on when constructed, with the control's connection bar shown. While full screen, the form is
 * maximized, hidden and left out of the taskbar. Leaving full screen makes it a visible taskbar
 * window, and rdp_Resize keeps it at half the primary working area at the primary screen's origin.
 * Maximizing puts the control back into full screen, and minimizing is turned into maximizing.
 * doSave always returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MSTSCLib;
using AxMSTSCLib;

namespace LorbeRio
{
    public partial class frmRDCFullscreen : Form
    {
        private CConnection connection;
        /// <summary>
        /// Full bounds, not working area, of the monitor at construction; used as the remote
        /// resolution.
        /// </summary>
        private Size screenSize;
        public frmRDCFullscreen(CConnection _connection)
        {
            InitializeComponent();

            connection = _connection;
            screenSize = new Size(Screen.GetBounds(this).Width, Screen.GetBounds(this).Height);
        }

        public Boolean doSave()
        {
            return false;
        }

        /// <summary>
        /// Same flow as the windowed form: returns false for an empty ServerName, and closes the
        /// form and returns false if any step throws.
        /// </summary>
        public Boolean Connect()
        {
            Boolean isConnected = false;

            if (connection.ServerName != "")
            {
                // The "host:port" split feeds Server and RDPPort; a non-numeric port throws into
                // the catch.
                String[] AppServer = connection.ServerName.Split(':');

                Show();
                try
                {
                    rdp.Server = AppServer[0];
                    rdp.UserName = connection.DomainName + @"\" + connection.UserName;
                    if (AppServer.Length > 1)
                    {
                        rdp.AdvancedSettings8.RDPPort = Convert.ToInt32(AppServer[1]);
                    }
                    rdp.AdvancedSettings8.ClearTextPassword = connection.Password;
                    rdp.AdvancedSettings8.RedirectPrinters = connection.RedirectPrinters;
                    rdp.AdvancedSettings8.RedirectDrives = connection.RedirectDiskDrives;
                    rdp.AdvancedSettings8.RedirectClipboard = connection.RedirectClipboard;
                    rdp.AdvancedSettings8.DisplayConnectionBar = true;
                    rdp.AdvancedSettings8.SmartSizing = true;
                    rdp.ConnectingText = "Connecting. Please wait...";
                    rdp.DisconnectedText = "Disconnecting...";
                    rdp.SecuredSettings3.StartProgram = "";
                    if (rdp.SecuredSettings3.StartProgram.Length > 0)
                    {
                        rdp.SecuredSettings3.WorkDir = Path.GetDirectoryName(rdp.SecuredSettings3.StartProgram);
                    }
                    rdp.AdvancedSettings8.EnableCredSspSupport = true;

                    // Not docked, so the control's size is independent of the form; rdp_Resize
                    // sizes the form from it.
                    rdp.Dock = DockStyle.None;

                    rdp.ColorDepth = (int)connection.ColorDepth;
                    rdp.DesktopWidth = screenSize.Width;
                    rdp.DesktopHeight = screenSize.Height;

                    // Full screen is requested before Connect, so the session opens full screen.
                    rdp.FullScreen = true;
                    rdp.Connect();
                    rdp.Focus();
                    isConnected = true;
                    // The title shows the host only once Connect returned without throwing.
                    Text = rdp.Server;
                }
                catch
                {
                    Close();
                }
            }
            return isConnected;
        }

        private void rdp_OnDisconnected(object sender, IMsTscAxEvents_OnDisconnectedEvent e)
        {
            Close();
        }

        private void frmRDCFullscreen_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                rdp.FullScreen = true;

            // Minimizing is undone at once; the maximized branch above then re-enters full screen
            // on the following Resize.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        private void rdp_OnLeaveFullScreenMode(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
            Visible = true;
        }

        private void rdp_OnEnterFullScreenMode(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            ShowInTaskbar = false;
            Visible = false;
        }

        private void rdp_Resize(object sender, EventArgs e)
        {
            // Each control resize sets the form to half the primary working area, for example
            // 1920x1040 gives 960x520.
            ClientSize = new Size(Screen.PrimaryScreen.WorkingArea.Size.Width / 2, Screen.PrimaryScreen.WorkingArea.Size.Height / 2);
            this.Location = Screen.PrimaryScreen.Bounds.Location;
        }
    }
}
