/*
 * Drives the connection settings dialog through the main window's New, Edit and Delete items and
 * checks what ends up in the connection list, the tree and the saved file. Each dialog is handled
 * by a UI.OnModal callback queued before the menu click. The callback fills the boxes by name with
 * UI.Fill and presses Save or Cancel, and nested UI.Answer calls catch the message boxes that Save
 * can raise. Tests that construct frmSettings directly check its size and resolution rules without
 * going through a menu.
 */
namespace LorbeRio.Tests
{
  using System.Linq;
  using System.Windows.Forms;
  using Xunit;

  // New, edit and delete through the main window, and the settings dialog's rules
  public class SettingsTests
  {
    [Fact]
    public void FileNewSavesTheConnectionAndShowsIt()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        object depth = null;
        UI.OnModal(f =>
        {
          // Custom with 1024 by 768 gives an explicit size that can be checked after a restart.
          UI.Fill(f, "Office", "alpha", "srv", "Custom", "1024", "768");
          // The colour depth is left as shown; an empty one would stop Save on an error box
          depth = ((ComboBox)UI.Get(f, "cmbColorDepth")).SelectedItem;
          // Pressing Cancel when no depth is shown closes the dialog, so the test fails on the
          // assertion below instead of staying blocked inside PerformClick.
          UI.Click(f, depth == null ? "Cancel" : "Save");
        });
        ((ToolStripMenuItem)UI.Get(main, "newToolStripMenuItem1")).PerformClick();
        // A new connection's dialog starts with 256 colours selected.
        Assert.Equal(CConnection.Colors.Color256, depth);
        CConnection con = UI.Connections(main).Single();
        Assert.Equal(new object[] { "Office", "alpha", "srv", CConnection.Colors.Color256 }, new object[] { con.Folder, con.Name, con.ServerName, con.ColorDepth });
        Assert.Equal("alpha", ((TreeView)UI.Get(main, "trvConnections")).Nodes[0].Nodes[0].Text);
      }
      using (frmMain again = UI.Start())
      {
        // The width 1024 comes back after a restart, so the Custom size was saved.
        Assert.Equal(1024, UI.Connections(again).Single().Resolution.Width);
      }
    }

    [Fact]
    public void DuplicateFolderAndNameIsRefusedOnNewAndOnRename()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        UI.Add(main, "Office", "alpha", "beta");
        string said = null;
        bool keptOpen = false;
        UI.OnModal(f =>
        {
          bool closed = false;
          f.FormClosed += delegate { closed = true; };
          // Only the case differs from the existing Office/alpha, so the duplicate check ignores
          // case.
          UI.Fill(f, "office", "ALPHA", "x", "Desktop");
          UI.Answer("OK", t => said = t);
          UI.Click(f, "Save");
          // Records whether the refused Save left the dialog open before Cancel closes it.
          keptOpen = !closed;
          UI.Click(f, "Cancel");
        });
        ((ToolStripMenuItem)UI.Get(main, "newToolStripMenuItem1")).PerformClick();
        Assert.Equal("Connection already exists", said);
        Assert.True(keptOpen);
        // Nothing was added by the refused Save.
        Assert.Equal(2, UI.Connections(main).Count);

        // Renaming beta to alpha in the same folder
        said = null;
        UI.Select(main, "Office", "beta");
        UI.OnModal(f =>
        {
          ((TextBox)UI.Get(f, "txtName")).Text = "alpha";
          UI.Answer("OK", t => said = t);
          UI.Click(f, "Save");
          UI.Click(f, "Cancel");
        });
        ((ToolStripMenuItem)UI.Get(main, "editToolStripMenuItem")).PerformClick();
        Assert.Equal("Connection already exists", said);
        // beta keeps its name, and the list stays alpha, beta.
        Assert.Equal(new[] { "alpha", "beta" }, UI.Connections(main).Select(c => c.Name));
      }
    }

    [Fact]
    public void SizeRulesOfTheDialog()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      using (frmSettings settings = new frmSettings(new CConnection(), main))
      {
        TextBox width = (TextBox)UI.Get(settings, "txtWidth");
        TextBox height = (TextBox)UI.Get(settings, "txtHeight");
        // Custom makes the size boxes editable for the checks that follow.
        UI.Fill(settings, "F", "n", "s", "Custom");
        // Non-numbers are trimmed from the end
        width.Text = "12a";
        height.Text = "3b";
        // Typing strips trailing non-digits, so 12a becomes 12 and 3b becomes 3.
        Assert.Equal(new[] { "12", "3" }, new[] { width.Text, height.Text });
        // At least 640 x 480
        UI.Call(settings, "txtWidth_Validated", null, null);
        height.Text = "300";
        UI.Call(settings, "txtHeight_Validated", null, null);
        Assert.Equal(new[] { "640", "480" }, new[] { width.Text, height.Text });
        // A listed size fills and locks the boxes, Desktop clears them, Custom unlocks them
        ComboBox cbo = (ComboBox)UI.Get(settings, "cboResolution");
        // Picks the first item with a positive width as a listed display size.
        CDevMode listed = cbo.Items.Cast<CDevMode>().First(m => m.Width > 0);
        cbo.SelectedItem = listed;
        Assert.Equal(listed.Width.ToString(), width.Text);
        Assert.False(width.Enabled);
        UI.Fill(settings, "F", "n", "s", "Desktop");
        // Choosing Desktop empties the width box.
        Assert.Equal("", width.Text);
        UI.Fill(settings, "F", "n", "s", "Custom");
        Assert.True(width.Enabled);
      }
    }

    [Fact]
    public void EmptySizeSaysChooseResolutionAndKeepsTheDialogOpen()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        string said = null;
        bool keptOpen = false;
        UI.OnModal(f =>
        {
          bool closed = false;
          f.FormClosed += delegate { closed = true; };
          // Empty strings, unlike null, clear both size boxes.
          UI.Fill(f, "F", "n", "s", "Custom", "", "");
          UI.Answer("OK", t => said = t);
          UI.Click(f, "Save");
          keptOpen = !closed;
          UI.Click(f, "Cancel");
        });
        ((ToolStripMenuItem)UI.Get(main, "newToolStripMenuItem1")).PerformClick();
        Assert.Equal("Choose resolution", said);
        Assert.True(keptOpen);
        // The refused Save added nothing.
        Assert.Empty(UI.Connections(main));
      }
    }

    [Fact]
    public void EachKindOfResolutionIsSelectedAgainAfterARestart()
    {
      UI.NewWorkDir();
      string listed;
      using (frmMain main = UI.Start())
      {
        // The listed mode is taken from a fresh CDevModes, and its text is how the dialog's list
        // names it.
        listed = new CDevModes().Modes.First(m => m.Width > 0).ToString();
        foreach (string kind in new[] { "Custom", listed, "Desktop", "Fullscreen" })
        {
          // Each connection is named after its resolution kind so that the later check can compare
          // the name with the selected item's text; only Custom gets explicit sizes, 1000 by 700.
          UI.OnModal(f => { UI.Fill(f, "F", kind, "s", kind, kind == "Custom" ? "1000" : null, kind == "Custom" ? "700" : null); UI.Click(f, "Save"); });
          ((ToolStripMenuItem)UI.Get(main, "newToolStripMenuItem1")).PerformClick();
        }
        // Desktop and Fullscreen are kept as flags on the connection.
        Assert.True(UI.Connections(main).Single(c => c.Name == "Desktop").Desktop);
        Assert.True(UI.Connections(main).Single(c => c.Name == "Fullscreen").Fullscreen);
      }
      using (frmMain main = UI.Start())
      {
        foreach (CConnection con in UI.Connections(main))
        {
          using (frmSettings settings = new frmSettings(con, main))
          {
            // Opening the dialog for each reloaded connection selects the same kind again.
            Assert.Equal(con.Name, ((ComboBox)UI.Get(settings, "cboResolution")).SelectedItem.ToString());
            if (con.Name == "Custom")
            {
              Assert.Equal("1000", ((TextBox)UI.Get(settings, "txtWidth")).Text);
            }
          }
        }
      }
    }

    [Fact]
    public void EditChangesAConnection()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        UI.Add(main, "Office", "alpha");
        UI.Select(main, "Office", "alpha");
        UI.OnModal(f => { ((TextBox)UI.Get(f, "txtServerName")).Text = "changed"; UI.Click(f, "Save"); });
        ((ToolStripMenuItem)UI.Get(main, "editToolStripMenuItem")).PerformClick();
      }
      using (frmMain main = UI.Start())
      {
        // The change was saved, and the TrueColor depth that UI.Connection set is kept rather than
        // reset to the dialog's 256-colour default.
        Assert.Equal(new object[] { "changed", CConnection.Colors.TrueColor }, new object[] { UI.Connections(main).Single().ServerName, UI.Connections(main).Single().ColorDepth });
      }
    }

    [Fact]
    public void EditOnAFolderChangesPasswordAndFolderOfEachConnectionInIt()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        UI.Add(main, "Other", "gamma");
        UI.Add(main, "Old", "alpha", "beta");
        // Selecting the folder node makes Edit act on every connection inside it.
        UI.Select(main, "Old");
        bool enabled = true;
        UI.OnModal(f =>
        {
          // Only what Save copies for a folder can be changed
          enabled = new[] { "cboGatewayUsageMethod", "cboGatewayCredsSource", "cboGatewayProfileUsageMethod", "chkUseMultimon" }.Any(c => ((Control)UI.Get(f, c)).Enabled);
          ((TextBox)UI.Get(f, "txtFolder")).Text = "New";
          ((TextBox)UI.Get(f, "txtPassword")).Text = "secret";
          UI.Click(f, "Save");
        });
        ((ToolStripMenuItem)UI.Get(main, "editToolStripMenuItem")).PerformClick();
        // None of the four listed controls was enabled for a folder.
        Assert.False(enabled);
        // Sorting makes the check independent of list order; gamma, in another folder, keeps its
        // folder and its empty password.
        Assert.Equal(new[] { "New/alpha/secret", "New/beta/secret", "Other/gamma/" },
          UI.Connections(main).Select(c => c.Folder + "/" + c.Name + "/" + c.Password).OrderBy(x => x));
      }
    }

    [Fact]
    public void DeleteRemovesAConnectionOnlyAfterConfirmation()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      {
        UI.Add(main, "Office", "alpha", "beta");
        ToolStripMenuItem delete = (ToolStripMenuItem)UI.Get(main, "deleteToolStripMenuItem");
        UI.Select(main, "Office", "alpha");
        // Cancelling the confirmation leaves both connections in place.
        UI.Answer("Cancel");
        delete.PerformClick();
        Assert.Equal(2, UI.Connections(main).Count);
        string said = null;
        UI.Answer("OK", t => said = t);
        delete.PerformClick();
        // The prompt names the selected connection.
        Assert.Equal("Delete alpha?", said);
        Assert.Equal("beta", UI.Connections(main).Single().Name);
      }
      using (frmMain main = UI.Start())
      {
        Assert.Equal("beta", UI.Connections(main).Single().Name);
        // The last one too
        UI.Select(main, "Office", "beta");
        // Deleting the only connection still has to save the now empty list, which the next start
        // checks.
        UI.Answer("OK");
        ((ToolStripMenuItem)UI.Get(main, "deleteToolStripMenuItem")).PerformClick();
      }
      using (frmMain main = UI.Start())
      {
        Assert.Empty(UI.Connections(main));
      }
    }

    [Fact]
    public void MeasureGivesBackTheWindowSize()
    {
      UI.NewWorkDir();
      using (frmMain main = UI.Start())
      using (frmSettings settings = new frmSettings(new CConnection(), main))
      {
        settings.Show();
        UI.Fill(settings, "F", "n", "s", "Custom", "700", "500");
        // The measure window is resized to 900 by 650 and closed with OK, and those numbers are
        // expected in the boxes in place of 700 and 500.
        UI.OnModal(f => { f.Size = new System.Drawing.Size(900, 650); UI.Click(f, "OK"); });
        ((Button)UI.Get(settings, "btnMeassure")).PerformClick();
        Assert.Equal(new[] { "900", "650" }, new[] { ((TextBox)UI.Get(settings, "txtWidth")).Text, ((TextBox)UI.Get(settings, "txtHeight")).Text });
      }
    }
  }
}
