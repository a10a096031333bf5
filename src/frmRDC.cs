/*
 * Hosts a remote desktop control in a window sized to a screen's working area, configures it from
 * a CConnection, and starts the session in Connect. A maximize is caught in SizeChanged, which
 * turns it into a borderless Normal window covering the working area, or the virtual screen for
 * multi-monitor, and sets connection.Desktop. In that mode, moving the mouse over the one-pixel
 * topLine1 strip shows a floating frmTopBar that follows the cursor. The bar's events close,
 * minimize, or switch between desktop mode and a sizable half-screen window. connection.Desktop is
 * shared state flipped by these handlers; its starting value is put back when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using AxMSTSCLib;
using MSTSCLib;
using System.IO;
using System.Runtime.InteropServices;

namespace LorbeRio
{
    public partial class frmRDC : Form
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_CLOSE      = 0xF020;

        private CConnection connection;
        /// <summary>
        /// connection.Desktop as it was at construction; FormClosing writes it back so mode
        /// switches made during the session are not kept.
        /// </summary>
        private Boolean desktopOrig;
        /// <summary>
        /// connection.Desktop as it was when Connect ran; it decides doSave and whether FormClosing
        /// stores the window position.
        /// </summary>
        private Boolean isOpenedDesktop;
        /// <summary>
        /// True while the mouse is over topLine1, so MouseMove repositions the bar even when the
        /// cursor is inside the bar's horizontal span.
        /// </summary>
        private Boolean topBarMove;
        private frmTopBar frmTopBar;
        /// <summary>
        /// Target monitor; null means the monitor the form is currently on.
        /// </summary>
        private Screen screen;
        private CLogFile log;

        /// <summary>
        /// Used in topLine1_MouseMove so the top bar reacts only while this form is the active
        /// window.
        /// </summary>
        [DllImport("user32.dll")] static extern IntPtr GetActiveWindow();
        [DllImport("user32.dll")] public extern static int SendMessage(int hWnd, IntPtr msg, int wParam, int lParam);
        
        /// <summary>
        /// Sizes the client area to the chosen working area and creates the top bar at that area's
        /// top edge, or at y 0 without a screen; its Left is set later by topLine1_MouseMove.
        /// </summary>
        public frmRDC(CConnection _connection, Screen _screen)
        {
            InitializeComponent();
            
            connection = _connection;
            desktopOrig = connection.Desktop;
            screen = _screen;
            
            this.Text = String.Format("[{0}] {1}", connection.Name, connection.ServerName);

            if (screen != null)
            {
                ClientSize = new Size(screen.WorkingArea.Width, screen.WorkingArea.Height);
            }
            else
            {
                ClientSize = new Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
            }

            frmTopBar = new frmTopBar();
            frmTopBar.TopMost = true;
            if (screen != null)
            {
                frmTopBar.Top = screen.WorkingArea.Top;
            }
            else
            {
                frmTopBar.Top = 0;
            }
            frmTopBar.CloseEvent += new EventHandler(frmTopBar_CloseEvent);
            frmTopBar.MinimizeEvent += new EventHandler(frmTopBar_MinimizeEvent);
            frmTopBar.ResizeEvent += new EventHandler(frmTopBar_ResizeEvent);
        }

        public void setLog(CLogFile _log)
        {
            log = _log;
        }

        void writeLog(String _line)
        {
            if (log != null)
            {
                log.LogLn(_line);
            }
        }

        /// <summary>
        /// True only when the session did not start in desktop mode, matching FormClosing, which
        /// stores Position only in that case.
        /// </summary>
        public Boolean doSave()
        {
            return !isOpenedDesktop;
        }

        /// <summary>
        /// Shows the form before configuring the control. Returns false when ServerName is empty;
        /// if any setting or the connect call throws, the form is closed and false is returned.
        /// </summary>
        public Boolean Connect()
        {
            Boolean isConnected = false;
            isOpenedDesktop = connection.Desktop;

            if (connection.ServerName != "")
            {
                // "host:3390" gives Server "host" and RDPPort 3390; without a colon the control's
                // port is left unchanged. A non-numeric port makes Convert throw, which lands in
                // the catch and closes the form.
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
                    // The control's own connection bar is hidden; close, minimize and resize go
                    // through frmTopBar instead.
                    rdp.AdvancedSettings8.DisplayConnectionBar = false;
                    rdp.AdvancedSettings8.SmartSizing = true;
                    rdp.ConnectingText = "Connecting. Please wait...";
                    rdp.DisconnectedText = "Disconnecting...";
                    rdp.SecuredSettings3.StartProgram = "";
                    if (rdp.SecuredSettings3.StartProgram.Length > 0)
                    {
                        rdp.SecuredSettings3.WorkDir = Path.GetDirectoryName(rdp.SecuredSettings3.StartProgram);
                    }

                    rdp.AdvancedSettings8.EnableCredSspSupport = true;

                    rdp.SecuredSettings3.KeyboardHookMode = connection.KeyboardHookMode;

                    //gateway settings
                    if (connection.UseGateway)
                    {
                        // Gateway values are applied only when the connection asks for them and
                        // the control reports gateway support; otherwise they are skipped without
                        // notice.
                        if (rdp.TransportSettings3.GatewayIsSupported != 0)
                        {
                            rdp.TransportSettings3.GatewayHostname = connection.GatewayHostname;
                            rdp.TransportSettings3.GatewayUsageMethod = connection.GatewayUsageMethod;
                            rdp.TransportSettings3.GatewayCredsSource = connection.GatewayCredsSource;
                            rdp.TransportSettings3.GatewayProfileUsageMethod = connection.GatewayProfileUsageMethod;
                        }
                    }

                    rdp.Dock = DockStyle.Fill;

                    rdp.ColorDepth = (int)connection.ColorDepth;
                    // The remote resolution is fixed here from the client size set in the
                    // constructor; later window size changes do not alter it.
                    rdp.DesktopWidth = ClientSize.Width;
                    rdp.DesktopHeight = ClientSize.Height;

                    if (connection.UseMultimon)
                    {
                        // UseMultimon is reached through the non-scriptable interface of the
                        // underlying control. ContainerHandledFullScreen leaves full-screen sizing
                        // to this form, whose SizeChanged then spans the virtual screen.
                        MSTSCLib.IMsRdpClientNonScriptable5 secured = (MSTSCLib.IMsRdpClientNonScriptable5)rdp.GetOcx();
                        
                        secured.UseMultimon = true;
                        rdp.AdvancedSettings8.ContainerHandledFullScreen = 1;
                    }

                    frmTopBar.ServerName = this.Text;

                    rdp.Connect();
                    rdp.Focus();

                    // Records the window geometry after connecting; this does nothing unless
                    // setLog was called.
                    writeLog(String.Format("X: {0}, Y: {1}, W: {2}, H: {3}", this.Left, this.Top, this.Width, this.Height));

                    isConnected = true;
                }
                catch
                {
                    Close();
                }
            }
            return isConnected;
        }

        private void frmRDC_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isOpenedDesktop)
            {
                connection.Position = new Point(this.Left, this.Top);
            }
            connection.Desktop = desktopOrig;
            frmTopBar.Close();
        }

        /// <summary>
        /// Closing here runs FormClosing, which restores the Desktop flag and closes the top bar.
        /// </summary>
        private void rdp_OnDisconnected(object sender, IMsTscAxEvents_OnDisconnectedEvent e)
        {
            this.Close();
        }


        private void frmRDC_SizeChanged(object sender, EventArgs e)
        {

            // A real maximize never stays in effect: the window goes back to Normal and is
            // stretched borderless over the area instead. connection.Desktop becomes true, which
            // enables the top-bar handling in topLine1_MouseMove.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                connection.Desktop = true;
                if (screen != null)
                {
                    this.Left = screen.WorkingArea.Left;
                    this.Top = screen.WorkingArea.Top;
                    ClientSize = new Size(screen.WorkingArea.Width, screen.WorkingArea.Height);
                }
                else if (connection.UseMultimon)
                {
                    this.Left = SystemInformation.VirtualScreen.Left;
                    this.Top = SystemInformation.VirtualScreen.Top;
                    ClientSize = new Size(SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
                }
                else
                {
                    this.Left = Screen.GetWorkingArea(this).Left;
                    this.Top = Screen.GetWorkingArea(this).Top;
                    ClientSize = new Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
                }
                
                FormBorderStyle = FormBorderStyle.None;
                topLine1.Visible = true;
            }
            // Returns keyboard focus to the session after any size change except minimizing.
            if (WindowState != FormWindowState.Minimized)
            {
                rdp.Focus();
            }

        }

        private AutoReconnectContinueState rdp_OnAutoReconnecting(object sender, IMsTscAxEvents_OnAutoReconnectingEvent e)
        {
            // Every automatic reconnect attempt is allowed to continue without asking.
            return AutoReconnectContinueState.autoReconnectContinueAutomatic;
        }

        private void frmRDC_Activated(object sender, EventArgs e)
        {
            rdp.Focus();
        }

        private void topLine1_MouseMove(object sender, MouseEventArgs e)
        {
            int leftPos = 0;
            IntPtr activeWindow = frmRDC.GetActiveWindow();

            if (connection.Desktop && activeWindow == this.Handle)
            {
                // topLine1 is docked across the top, so e.X is a client x. The bar is centered on
                // the cursor, kept one pixel inside each edge, and shifted by this.Left into
                // screen x. With Left 0, client width 1920 and bar width 400: e.X 100 gives -100,
                // clamped to 1; e.X 1900 gives 1700, clamped to 1519.
                if (topBarMove || e.X < frmTopBar.Left || e.X > frmTopBar.Left + frmTopBar.Width)
                {
                    leftPos = e.X - (frmTopBar.Width / 2) + this.Left;
                    if (leftPos < 1 + this.Left)
                    {
                        leftPos = 1 + this.Left;
                    }
                    else if (leftPos > ClientSize.Width - frmTopBar.Width - 1 + this.Left)
                    {
                        leftPos = ClientSize.Width - frmTopBar.Width - 1 + this.Left;
                    }
                    // A pinned bar keeps its position. Otherwise it is hidden before moving and
                    // shown again below, owned by this form.
                    if (leftPos > this.Left && !frmTopBar.IsPinned)
                    {
                        frmTopBar.Hide();
                        frmTopBar.Left = leftPos;
                    }

                    if (connection.Desktop && frmTopBar != null && !frmTopBar.Visible)
                    {
                        frmTopBar.Show(this);
                    }
                }
            }
        }

        private void frmRDC_ResizeBegin(object sender, EventArgs e)
        {
            // Layout stays suspended for the whole interactive resize and resumes in ResizeEnd.
            this.SuspendLayout();
        }

        private void frmRDC_ResizeEnd(object sender, EventArgs e)
        {
            this.ResumeLayout();
        }

        private void topLine1_MouseEnter(object sender, EventArgs e)
        {
            topBarMove = true;
        }

        private void topLine1_MouseLeave(object sender, EventArgs e)
        {
            topBarMove = false;
        }

        private void frmTopBar_CloseEvent(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Toggles modes. From desktop mode, the form becomes a sizable window at half the working
        /// area, the strip is hidden, and multi-monitor sessions move to the primary screen's
        /// origin. Otherwise it maximizes, which SizeChanged turns into desktop mode.
        /// </summary>
        private void frmTopBar_ResizeEvent(object sender, EventArgs e)
        {
            if (connection.Desktop)
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                connection.Desktop = false;
                this.Size = new Size(Screen.GetWorkingArea(this).Width / 2, Screen.GetWorkingArea(this).Height / 2);
                topLine1.Visible = false;
                if (connection.UseMultimon) this.Location = Screen.PrimaryScreen.Bounds.Location;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
            }
            rdp.Focus();
        }

        private void frmTopBar_MinimizeEvent(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
    }
}
