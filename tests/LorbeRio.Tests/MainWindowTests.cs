/*
 * Tests the main window's behaviour that is not tied to one session: the encrypted connections
 * file, docking to a bottom corner, the remembered position, the tree's context menu, the About
 * box and the update check. Private handlers and fields are reached through UI.Call and UI.Get.
 * Settings kept by one window are checked by starting a second window in the same working
 * directory. The update test runs a local HttpListener and puts a script named xdg-open first on
 * PATH, so both the version fetch and the opened link stay on this machine; PATH and settings are
 * restored in a finally block.
 */
namespace LorbeRio.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Drawing;
  using System.Linq;
  using System.Net;
  using System.Threading;
  using System.Windows.Forms;
  using Xunit;

  // Docking, the context menu, About, the update check and the encrypted connections file
  public class MainWindowTests
  {
    [Fact]
    public void ConnectionsFileIsReadBackOnlyWithTheSameKey()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        UI.Connections(main).Add(UI.Connection("Office", "alpha", "a"));
        UI.Save(main);
        // The file is encrypted, so the plain connection name does not appear in it.
        Assert.DoesNotContain("alpha", System.IO.File.ReadAllText("Connections.dat"));
        // Only the serialized list is stored, no unused buffer after it
        Assert.EndsWith("</ArrayOfCConnection>", new CCrypto().DecryptText(System.IO.File.ReadAllText("Connections.dat"), (string)UI.Get(main, "password")), StringComparison.Ordinal);
        // Empties the in-memory list so that any connection found afterwards must have come from
        // the file.
        UI.Set(main, "connectionList", new List<CConnection>());
        string said = null;
        UI.Answer("OK", t => said = t);
        // With the wrong key, loading shows a message box, which UI.Answer dismisses, and the list
        // stays empty.
        UI.Call(main, "LoadConnections", "another key");
        Assert.NotNull(said);
        Assert.Empty(UI.Connections(main));
        // The window's own password field is the key, the same one UI.Save writes with.
        UI.Call(main, "LoadConnections", UI.Get(main, "password"));
        Assert.Equal("alpha", UI.Connections(main).Single().Name);
      }
    }

    [Fact]
    public void DockPlacesTheWindowInABottomCornerAndIsKept()
    {
      UI.NewWorkDir();
      Rectangle area = Screen.PrimaryScreen.WorkingArea;
      using (frmMain main = UI.Start())
      {
        ((ToolStripMenuItem)UI.Get(main, "dockLeft")).PerformClick();
        // Docking left puts the window at x 0 with its bottom edge on the working area's bottom;
        // for a working area 1040 high and a window 400 high, y is 640.
        Assert.Equal(new Point(0, area.Height - main.Height), main.Location);
        ((ToolStripMenuItem)UI.Get(main, "dockRight")).PerformClick();
        Assert.Equal(new Point(area.Width - main.Width, area.Height - main.Height), main.Location);
        // The two dock items behave as one choice, so checking right unchecks left.
        Assert.False(((ToolStripMenuItem)UI.Get(main, "dockLeft")).Checked);
        // Closing lets the window store the dock choice for the next start.
        main.Close();
      }
      using (frmMain main = UI.Start())
      {
        Assert.True(((ToolStripMenuItem)UI.Get(main, "dockRight")).Checked);
        // The setup object keeps right docking as the value 2.
        Assert.Equal(2, ((CSetup)UI.Get(main, "setup")).DockToTaskbar);
      }
    }

    [Fact]
    public void UndockedWindowKeepsItsPlace()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        main.Location = new Point(300, 200);
        // Closing stores the undocked location for the next start.
        main.Close();
      }
      using (frmMain main = UI.Start())
      {
        // Runs the activation handler by hand to show that it leaves an undocked window at its
        // stored place.
        UI.Call(main, "frmMain_Activated", null, null);
        Assert.Equal(new Point(300, 200), main.Location);
      }
    }

    [Fact]
    public void ContextMenuActsOnTheConnectionUnderTheMouse()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        UI.Add(main, "Office", "alpha");
        UI.Select(main, "Office");
        TreeView tree = (TreeView)UI.Get(main, "trvConnections");
        TreeNode alpha = tree.Nodes[0].Nodes[0];
        // Moves the real cursor two pixels inside alpha's row, since the opening handler is
        // expected to pick the node under the mouse even though the selection is on the Office
        // folder.
        Cursor.Position = tree.PointToScreen(new Point(alpha.Bounds.X + 2, alpha.Bounds.Y + 2));
        UI.Call(main, "contextMenuLst_Opening", null, new System.ComponentModel.CancelEventArgs());
        Assert.Same(alpha, tree.SelectedNode);
      }
    }

    [Fact]
    public void AboutShowsTheNameAndVersion()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        string text = null;
        // Collects the text of every top-level control on the About form, then closes it with OK.
        UI.OnModal(f => { text = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)); UI.Click(f, "OK"); });
        ((ToolStripMenuItem)UI.Get(main, "aboutToolStripMenuItem")).PerformClick();
        Assert.Contains("LorbeRio", text);
        Assert.Contains("1.0.0", text);
      }
    }

    [Theory]
    [InlineData("101", true)]
    [InlineData("100", false)]
    public void UpdateCheckShowsTheLabelOnlyForANewerVersionAndItOpensTheDownload(string served, bool shown)
    {
      int port;
      // Opening and closing a listener on port 0 yields a port that is free for the HttpListener.
      using (Server probe = new Server()) port = probe.Port;
      HttpListener http = new HttpListener();
      http.Prefixes.Add("http://localhost:" + port + "/");
      http.Start();
      // Every request is answered: an earlier window's timer may ask too
      new Thread(delegate ()
      {
        try
        {
          while (true)
          {
            HttpListenerContext context = http.GetContext();
            byte[] body = System.Text.Encoding.ASCII.GetBytes(served);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
          }
        }
        catch (Exception) { }
      }) { IsBackground = true }.Start();
      // Points the program's version and download settings at the local server; Reload in the
      // finally block discards these changes.
      Properties.Settings.Default["Version"] = "http://localhost:" + port + "/version.txt";
      Properties.Settings.Default["Download"] = "http://localhost:" + port + "/download";
      // The desktop's opener, as xdg-open is called
      string dir = UI.NewWorkDir();
      // The script writes the URL it receives into the file named opened, which the test then
      // reads.
      File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + Path.Combine(dir, "opened") + "\"\n");
      Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
      string path = Environment.GetEnvironmentVariable("PATH");
      // Putting the script's directory first on PATH makes it found before any system opener.
      Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
      try
      {
        using (frmMain main = UI.Start())
        {
          // On a thread of its own, as the timer calls it
          Thread check = new Thread(() => UI.Call(main, "vTimer_Callback", new object[] { null }));
          check.Start();
          // Keeps the message loop running while the check runs; blocking on Join would stall any
          // call the check makes onto the window's thread.
          UI.Pump(() => !check.IsAlive);
          LinkLabel label = (LinkLabel)UI.Get(main, "lblVersion");
          // When the server sends 101 the label is expected to appear, and when it sends 100 it
          // stays hidden, so only the higher number counts as newer.
          Assert.Equal(shown, label.Visible);
          // Shown by the window's own thread, where it is painted
          Assert.False(label.InvokeRequired);
          if (shown)
          {
            UI.Call(main, "lblVersion_LinkClicked", null, null);
            // Waits up to Pump's 15-second default for the script to write its file.
            Assert.True(UI.Pump(() => File.Exists(Path.Combine(dir, "opened"))));
            // Trim removes the newline that echo adds.
            Assert.Equal("http://localhost:" + port + "/download", File.ReadAllText(Path.Combine(dir, "opened")).Trim());
          }
        }
      }
      finally
      {
        Environment.SetEnvironmentVariable("PATH", path);
        Properties.Settings.Default.Reload();
        http.Close();
      }
    }
  }
}
