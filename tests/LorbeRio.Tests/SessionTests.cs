/*
 * Opens remote sessions against a local TCP listener, the Server class, and checks the session
 * windows, the main window's count of open connections and its close guard. OpenConnection is
 * called by reflection with four arguments, and the new form is then looked up among the open
 * forms; with true as the last argument a frmRDCFullscreen opens instead of a frmRDC. A session is
 * ended by disposing the server, which drops the sockets it accepted. The tests then pump messages
 * until the session form is disposed and openConnections is back to zero.
 */
namespace LorbeRio.Tests
{
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using AxMSTSCLib;
  using Xunit;

  // Sessions through frmMain's own OpenConnection, the top bar, the screens list, the log and the close guard
  public class SessionTests
  {
    /// <summary>
    /// Reads the main window's private count of open sessions.
    /// </summary>
    static int Open(frmMain main)
    {
      return (int)UI.Get(main, "openConnections");
    }

    [Fact]
    public void WindowSessionOpensFromTheConnectionAndEndsWhenTheServerCloses()
    {
      UI.NewWorkDir();
      using (Server server = new Server())
      using (frmMain main = UI.Start())
      {
        CConnection con = UI.Connection("Office", "alpha", server.Address);
        con.UserName = "bob";
        con.Position = new Point(40, 30);
        UI.Connections(main).Add(con);
        UI.Call(main, "OpenConnection", false, con, null, false);
        // The session form is the most recently opened frmRDC.
        frmRDC session = UI.Open<frmRDC>();
        AxMsRdpClient7NotSafeForScripting rdp = (AxMsRdpClient7NotSafeForScripting)UI.Get(session, "rdp");
        Assert.Equal("[alpha] " + server.Address, session.Text);
        // The window takes the stored position 40,30 and the 800 by 600 resolution that
        // UI.Connection sets.
        Assert.Equal(new Rectangle(40, 30, 800, 600), session.Bounds);
        Assert.Equal(new object[] { "127.0.0.1", server.Port, "\\bob", 32 }, new object[] { rdp.Server, rdp.AdvancedSettings8.RDPPort, rdp.UserName, rdp.ColorDepth + 8 });
        // Waits until the client has really connected before checking that it is counted as open.
        Assert.True(UI.Pump(() => server.Accepted == 1));
        Assert.Equal(1, Open(main));
        // Moves the window so that the position written back on close can be told apart from the
        // starting one.
        session.Location = new Point(70, 60);
        // Dropping the server's sockets ends the session from the server side.
        server.Dispose();
        Assert.True(UI.Pump(() => session.IsDisposed));
        Assert.Equal(0, Open(main));
        // The closed session wrote its last location back into the connection.
        Assert.Equal(new Point(70, 60), con.Position);
      }
    }

    [Fact]
    public void FullscreenSessionEndsWhenTheServerCloses()
    {
      UI.NewWorkDir();
      using (Server server = new Server())
      using (frmMain main = UI.Start())
      {
        CConnection con = UI.Connection("Office", "alpha", server.Address);
        UI.Call(main, "OpenConnection", false, con, null, true);
        frmRDCFullscreen session = UI.Open<frmRDCFullscreen>();
        Assert.True(((AxMsRdpClient7NotSafeForScripting)UI.Get(session, "rdp")).FullScreen);
        Assert.True(UI.Pump(() => server.Accepted == 1));
        Assert.Equal(1, Open(main));
        server.Dispose();
        Assert.True(UI.Pump(() => session.IsDisposed));
        Assert.Equal(0, Open(main));
      }
    }

    [Fact]
    public void QuickConnectOpensABorderlessDesktopSession()
    {
      UI.NewWorkDir();
      using (Server server = new Server())
      using (frmMain main = UI.Start())
      {
        ((TextBox)UI.Get(main, "txtQuickConnect")).Text = server.Address;
        ((Button)UI.Get(main, "btnQuickConnect")).PerformClick();
        frmRDC session = UI.Open<frmRDC>();
        Assert.Equal("[Quick] " + server.Address, session.Text);
        // Quick connect titles the session with Quick in place of a name and opens it with no
        // border.
        Assert.Equal(FormBorderStyle.None, session.FormBorderStyle);
        Assert.True(UI.Pump(() => server.Accepted == 1));
        server.Dispose();
        Assert.True(UI.Pump(() => session.IsDisposed));
      }
    }

    [Fact]
    public void APortWhereNothingListensClosesTheSession()
    {
      UI.NewWorkDir();
      int port;
      // The borrowed port has nothing listening on it, so the connection attempt is refused.
      using (Server probe = new Server()) port = probe.Port;
      using (frmMain main = UI.Start())
      {
        UI.Call(main, "OpenConnection", false, UI.Connection("F", "n", "127.0.0.1:" + port), null, false);
        frmRDC session = UI.Open<frmRDC>();
        Assert.True(UI.Pump(() => session.IsDisposed));
        Assert.Equal(0, Open(main));
        // A port that is no number closes the window at once and is not counted
        UI.Call(main, "OpenConnection", false, UI.Connection("F", "m", "127.0.0.1:rdp"), null, false);
        // The form may already be gone from OpenForms or still be listed but disposed, and either
        // case passes.
        Assert.True(UI.Open<frmRDC>() == null || UI.Open<frmRDC>().IsDisposed);
        Assert.Equal(0, Open(main));
      }
    }

    [Fact]
    public void TopBarCloseEndsTheSessionAndItsToggleIsNotStored()
    {
      UI.NewWorkDir();
      using (Server server = new Server())
      {
        CConnection con = UI.Connection("F", "n", server.Address);
        con.Desktop = true;
        // Builds the session form directly, without a main window, to reach its top bar.
        frmRDC session = new frmRDC(con, null);
        Assert.True(session.Connect());
        frmTopBar bar = (frmTopBar)UI.Get(session, "frmTopBar");
        Assert.Equal("[n] " + server.Address, bar.ServerName);
        // As the strip brings it up
        bar.Show(session);
        // The [ ] button turns borderless desktop mode off on the open form and clears Desktop on
        // the connection.
        UI.Click(bar, "[ ]");
        Assert.False(con.Desktop);
        Assert.Equal(FormBorderStyle.Sizable, session.FormBorderStyle);
        UI.Click(bar, "X");
        Assert.True(session.IsDisposed);
        Assert.True(bar.IsDisposed);
        // Closing gives Desktop back its earlier value, so the toggle is not kept in the
        // connection.
        Assert.True(con.Desktop);
      }
    }

    [Fact]
    public void LogRecordsEachSessionsPositionAtConnect()
    {
      UI.NewWorkDir();
      using (Server server = new Server())
      using (frmMain main = UI.Start())
      {
        // Swaps in a log that writes log.htm in the working directory.
        UI.Set(main, "log", new CLogFile("log.htm", "Log"));
        CConnection con = UI.Connection("F", "n", server.Address);
        con.Position = new Point(40, 30);
        UI.Call(main, "OpenConnection", false, con, null, false);
        // The entry numbers the session, 1 here, and gives its bounds at connect: the stored 40,30
        // and the 800 by 600 size.
        Assert.Contains("1: X: 40, Y: 30, W: 800, H: 600<br>", File.ReadAllText("log.htm"));
        server.Dispose();
        // Waits for the dropped session to close so that disposing the window is not stopped by
        // the close guard.
        Assert.True(UI.Pump(() => Open(main) == 0));
      }
    }

    [Fact]
    public void ClosingIsRefusedWhileASessionIsOpen()
    {
      UI.NewWorkDir();
      using (Server server = new Server())
      using (frmMain main = UI.Start())
      {
        UI.Call(main, "OpenConnection", false, UI.Connection("F", "n", server.Address), null, false);
        string said = null;
        UI.Answer("OK", t => said = t);
        // Close is refused while openConnections is 1, and the message box that says so is
        // answered with OK.
        main.Close();
        Assert.Equal("Can not close.\nThere is an open connection", said);
        Assert.False(main.IsDisposed);
        server.Dispose();
        Assert.True(UI.Pump(() => Open(main) == 0));
        // Once the count is back to zero, the same Close disposes the window.
        main.Close();
        Assert.True(main.IsDisposed);
      }
    }

    [Fact]
    public void OpenDesktopListsOneNamedItemPerScreenAndRefreshRebuildsIt()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        ToolStripMenuItem screens = (ToolStripMenuItem)UI.Get(main, "screensToolStripMenuItem");
        ToolStripItem[] items = screens.DropDownItems.Cast<ToolStripItem>().ToArray();
        // There is one item per screen plus two more, the last of which rebuilds the list.
        Assert.Equal(Screen.AllScreens.Length + 2, items.Length);
        // Each screen item carries its Screen in Tag, in AllScreens order.
        Assert.Equal(Screen.AllScreens, items.Take(Screen.AllScreens.Length).Select(i => i.Tag));
        // Each screen item's text holds a width followed by x, compared here with the primary
        // screen's width.
        Assert.All(items.Take(Screen.AllScreens.Length), i => Assert.Contains(Screen.PrimaryScreen.Bounds.Width + "x", i.Text));
        items.Last().PerformClick();
        Assert.Equal(items.Length, screens.DropDownItems.Count);
        // Refresh replaces the items with new ones of the same count instead of keeping the old
        // objects.
        Assert.NotSame(items[0], screens.DropDownItems[0]);
      }
    }
  }
}
