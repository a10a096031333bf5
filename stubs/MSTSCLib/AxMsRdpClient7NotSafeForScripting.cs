// Stand-in for Windows' remote-desktop ActiveX control (AxMSTSCLib). It speaks no remote-desktop
// protocol: Connect() opens a plain TCP connection to Server on RDPPort and draws one line of what
// it was given. A dropped connection is retried as the reconnect handler asks; the session ends
// with OnDisconnected. Events arrive on the thread that called Connect().

namespace AxMSTSCLib
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Net.Sockets;
  using System.Threading;
  using System.Windows.Forms;
  using MSTSCLib;

  public class IMsTscAxEvents_OnDisconnectedEvent
  {
    public int discReason;

    public IMsTscAxEvents_OnDisconnectedEvent(int _discReason)
    {
      discReason = _discReason;
    }
  }

  /// <summary>
  /// The real event args carry the disconnect reason and the attempt count; this class carries
  /// neither.
  /// </summary>
  public class IMsTscAxEvents_OnAutoReconnectingEvent
  {
  }

  public delegate void IMsTscAxEvents_OnDisconnectedEventHandler(object sender, IMsTscAxEvents_OnDisconnectedEvent e);
  public delegate AutoReconnectContinueState IMsTscAxEvents_OnAutoReconnectingEventHandler(object sender, IMsTscAxEvents_OnAutoReconnectingEvent e);

  public class AxMsRdpClient7NotSafeForScripting : Control, ISupportInitialize, IMsRdpClientNonScriptable5
  {
    // Disconnect reasons
    public const int ReasonConnectFailed = 1;
    /// <summary>
    /// The real control reports its own discReason codes, where 1 is a local disconnection and 2 a
    /// remote one by the user.
    /// </summary>
    public const int ReasonDropped = 2;
    // Reconnect attempts after a drop, and the pause before each
    public const int ReconnectAttempts = 3;
    /// <summary>
    /// The real control takes the attempt limit from its advanced settings; here it is fixed at
    /// three, with a one-second pause.
    /// </summary>
    public const int ReconnectDelay = 1000;

    private SynchronizationContext ui;
    private TcpClient tcp;
    private volatile bool closed;
    private bool started;
    private bool fullScreen;
    private Form fullScreenHost;
    private Control fullScreenParent;
    private DockStyle fullScreenDock;
    private string line = "";

    public event IMsTscAxEvents_OnDisconnectedEventHandler OnDisconnected;
    public event IMsTscAxEvents_OnAutoReconnectingEventHandler OnAutoReconnecting;
    public event EventHandler OnEnterFullScreenMode;
    public event EventHandler OnLeaveFullScreenMode;

    public AxMsRdpClient7NotSafeForScripting()
    {
      AdvancedSettings8 = new AdvancedSettings();
      SecuredSettings3 = new SecuredSettings();
      TransportSettings3 = new TransportSettings();
      BackColor = Color.Black;
      ForeColor = Color.White;
      SetStyle(ControlStyles.ResizeRedraw, true);
    }

    /// <summary>
    /// Stored and never applied here, unlike AxHost, which restores the control's persisted state
    /// from it.
    /// </summary>
    public AxHost.State OcxState { get; set; }
    public string Server { get; set; }
    public string UserName { get; set; }
    public string ConnectingText { get; set; }
    public string DisconnectedText { get; set; }
    public int ColorDepth { get; set; }
    public int DesktopWidth { get; set; }
    public int DesktopHeight { get; set; }
    public AdvancedSettings AdvancedSettings8 { get; private set; }
    public SecuredSettings SecuredSettings3 { get; private set; }
    public TransportSettings TransportSettings3 { get; private set; }
    public bool UseMultimon { get; set; }

    public bool FullScreen
    {
      get { return fullScreen; }
      set
      {
        if (value == fullScreen)
        {
          return;
        }
        fullScreen = value;
        if (started)
        {
          if (value)
          {
            EnterFullScreen();
          }
          else
          {
            LeaveFullScreen();
          }
        }
      }
    }

    /// <summary>
    /// Empty here; in AxHost these bracket the setup of the ActiveX control.
    /// </summary>
    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }

    /// <summary>
    /// Returns the control itself, where the real AxHost.GetOcx returns the underlying COM object.
    /// </summary>
    public object GetOcx()
    {
      return this;
    }

    public void Connect()
    {
      ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
      started = true;
      ShowLine(ConnectingText);
      if (fullScreen)
      {
        EnterFullScreen();
      }
      Thread thread = new Thread(Run);
      thread.IsBackground = true;
      thread.Start();
    }

    private int Port
    {
      get { return AdvancedSettings8.RDPPort > 0 ? AdvancedSettings8.RDPPort : 3389; }
    }

    // Connects, then waits until the server drops the connection; retries as the handler asks
    private void Run()
    {
      int attempt = 0;
      while (!closed)
      {
        TcpClient client = new TcpClient();
        try
        {
          client.Connect(Server, Port);
          tcp = client;
          if (closed)
          {
            client.Close();
          }
        }
        catch (Exception)
        {
          client.Close();
          if (attempt == 0 || attempt >= ReconnectAttempts || !AskReconnect())
          {
            Post(delegate { Disconnect(attempt == 0 ? ReasonConnectFailed : ReasonDropped); });
            return;
          }
          attempt++;
          Thread.Sleep(ReconnectDelay);
          continue;
        }
        attempt = 0;
        Post(delegate { ShowLine(Description()); });
        try
        {
          byte[] buffer = new byte[1024];
          NetworkStream stream = client.GetStream();
          while (stream.Read(buffer, 0, buffer.Length) > 0)
          {
          }
        }
        catch (Exception)
        {
        }
        client.Close();
        if (closed)
        {
          return;
        }
        // Dropped by the server
        if (!AskReconnect())
        {
          Post(delegate { Disconnect(ReasonDropped); });
          return;
        }
        attempt = 1;
        Thread.Sleep(ReconnectDelay);
      }
    }

    private bool AskReconnect()
    {
      AutoReconnectContinueState state = AutoReconnectContinueState.autoReconnectContinueStop;
      ui.Send(delegate
      {
        if (!closed && OnAutoReconnecting != null)
        {
          ShowLine(ConnectingText);
          state = OnAutoReconnecting(this, new IMsTscAxEvents_OnAutoReconnectingEvent());
        }
      }, null);
      return state == AutoReconnectContinueState.autoReconnectContinueAutomatic;
    }

    private string Description()
    {
      return string.Format("{0}:{1}  user {2}  {3}x{4}  {5} bit  {6}", Server, Port, UserName,
        DesktopWidth, DesktopHeight, ColorDepth, fullScreen ? "full screen" : "window");
    }

    private void Post(SendOrPostCallback _callback)
    {
      ui.Post(delegate
      {
        if (!closed)
        {
          _callback(null);
        }
      }, null);
    }

    private void Disconnect(int _reason)
    {
      ShowLine(DisconnectedText);
      FullScreen = false;
      if (OnDisconnected != null)
      {
        OnDisconnected(this, new IMsTscAxEvents_OnDisconnectedEvent(_reason));
      }
    }

    private void ShowLine(string _line)
    {
      line = _line ?? "";
      Invalidate();
    }

    // Shows the control in a borderless window over its screen
    private void EnterFullScreen()
    {
      fullScreenParent = Parent;
      fullScreenDock = Dock;
      fullScreenHost = new Form();
      fullScreenHost.FormBorderStyle = FormBorderStyle.None;
      fullScreenHost.StartPosition = FormStartPosition.Manual;
      fullScreenHost.Bounds = Screen.FromControl(this).Bounds;
      fullScreenHost.Text = Server;
      fullScreenHost.Controls.Add(this);
      Dock = DockStyle.Fill;
      fullScreenHost.Show();
      if (OnEnterFullScreenMode != null)
      {
        OnEnterFullScreenMode(this, EventArgs.Empty);
      }
    }

    private void LeaveFullScreen()
    {
      if (fullScreenParent != null)
      {
        fullScreenParent.Controls.Add(this);
      }
      Dock = fullScreenDock;
      fullScreenHost.Dispose();
      fullScreenHost = null;
      if (OnLeaveFullScreenMode != null)
      {
        OnLeaveFullScreenMode(this, EventArgs.Empty);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      TextRenderer.DrawText(e.Graphics, line, Font, new Point(8, 8), ForeColor);
    }

    protected override void Dispose(bool disposing)
    {
      closed = true;
      if (tcp != null)
      {
        tcp.Close();
      }
      if (disposing && fullScreenHost != null)
      {
        fullScreenHost.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
