/*
 * Checks that connection lists survive export, import and backup as XML files by clicking the main
 * window's menu items and reading the files back with XmlSerializer. Each test starts in a fresh
 * working directory and seeds the Office folder through StartWith. Before each click it queues a
 * file-dialog answer with UI.ChooseFile, because the click opens a modal dialog that blocks until
 * it is answered. Persistence is then checked by starting a second window, which reads the saved
 * connections file from the same directory.
 */
namespace LorbeRio.Tests
{
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using System.Xml.Serialization;
  using Xunit;

  // Export, import, backup and restore through the File and context menus
  public class FileTests
  {
    /// <summary>
    /// Reads an exported file as the List&lt;CConnection&gt; the export is expected to write; a
    /// file in any other shape throws here and fails the test.
    /// </summary>
    static List<CConnection> Read(string path)
    {
      using (FileStream fs = File.OpenRead(path))
      {
        return (List<CConnection>)new XmlSerializer(typeof(List<CConnection>)).Deserialize(fs);
      }
    }

    /// <summary>
    /// Starts a main window holding the given names in the Office folder and saves them, so a later
    /// UI.Start in the same directory finds them too; the caller disposes the window.
    /// </summary>
    static frmMain StartWith(params string[] names)
    {
      frmMain main = UI.Start();
      UI.Add(main, "Office", names);
      UI.Save(main);
      return main;
    }

    [Fact]
    public void ExportWritesAllConnectionsOrTheSelectedOne()
    {
      string dir = UI.NewWorkDir();
      using (frmMain main = StartWith("alpha", "beta"))
      {
        // The answer is queued before the click because the save dialog opens modally inside
        // PerformClick, and the timer behind ChooseFile fills it in from there.
        UI.ChooseFile(Path.Combine(dir, "all.rtc"));
        ((ToolStripMenuItem)UI.Get(main, "exportToolStripMenuItem")).PerformClick();
        // The File menu export writes every connection in list order, alpha then beta.
        Assert.Equal(new[] { "alpha", "beta" }, Read(Path.Combine(dir, "all.rtc")).Select(c => c.Name));
        UI.Select(main, "Office", "beta");
        UI.ChooseFile(Path.Combine(dir, "one.rtc"));
        ((ToolStripMenuItem)UI.Get(main, "exportToolStripMenuItem1")).PerformClick();
        // The context-menu export writes only the selected node, so the file holds just beta,
        // whose server UI.Add set to beta.example.
        Assert.Equal("beta.example", Read(Path.Combine(dir, "one.rtc")).Single().ServerName);
      }
    }

    [Fact]
    public void ImportAddsToTheConnectionsAlreadyThere()
    {
      string dir = UI.NewWorkDir();
      string file = Path.Combine(dir, "in.rtc");
      using (FileStream fs = File.Create(file))
      {
        // Writes two Lab connections in the export format for the import to read.
        new XmlSerializer(typeof(List<CConnection>)).Serialize(fs, new List<CConnection> { UI.Connection("Lab", "gamma", "g"), UI.Connection("Lab", "delta", "d") });
      }
      using (frmMain main = StartWith("alpha"))
      {
        UI.ChooseFile(file);
        ((ToolStripMenuItem)UI.Get(main, "importToolStripMenuItem")).PerformClick();
        // Imported folders join the existing one, and the tree shows its top-level folders as Lab
        // then Office.
        Assert.Equal(new[] { "Lab", "Office" }, ((TreeView)UI.Get(main, "trvConnections")).Nodes.Cast<TreeNode>().Select(n => n.Text));
        // A file that is no export is refused with a message
        File.WriteAllText(file, "not an export");
        string said = null;
        UI.ChooseFile(file);
        UI.Answer("OK", t => said = t);
        ((ToolStripMenuItem)UI.Get(main, "importToolStripMenuItem")).PerformClick();
        Assert.NotNull(said);
        // The refused file leaves the three connections from the first import untouched.
        Assert.Equal(3, UI.Connections(main).Count);
      }
      using (frmMain main = UI.Start())
      {
        // A new window reads back alpha followed by the appended gamma and delta, so the import
        // was also saved to disk.
        Assert.Equal(new[] { "alpha", "gamma", "delta" }, UI.Connections(main).Select(c => c.Name));
      }
    }

    [Fact]
    public void RestoreBringsBackWhatTheBackupHeld()
    {
      string dir = UI.NewWorkDir();
      string file = Path.Combine(dir, "backup.xml");
      ToolStripMenuItem backup;
      using (frmMain main = StartWith("alpha", "beta"))
      {
        backup = (ToolStripMenuItem)UI.Get(main, "backupToolStripMenuItem");
        // The backup item opens a form with Backup and Restore buttons; the file answer is queued
        // inside the callback so that it is waiting when the button's own file dialog opens.
        UI.OnModal(f => { UI.ChooseFile(file); UI.Click(f, "Backup"); });
        backup.PerformClick();
        // Replaces the list with one unrelated connection and saves it, so a successful restore
        // has to overwrite both memory and disk.
        UI.Connections(main).Clear();
        UI.Connections(main).Add(UI.Connection("Other", "gamma", "g"));
        UI.Save(main);
        UI.OnModal(f => { UI.ChooseFile(file); UI.Click(f, "Restore"); });
        backup.PerformClick();
        // After the restore the tree is rebuilt from the backup and shows only Office, not Other.
        Assert.Equal(new[] { "Office" }, ((TreeView)UI.Get(main, "trvConnections")).Nodes.Cast<TreeNode>().Select(n => n.Text));
      }
      using (frmMain main = UI.Start())
      {
        // The restored list was also saved, since a fresh window reads alpha and beta.
        Assert.Equal(new[] { "alpha", "beta" }, UI.Connections(main).Select(c => c.Name));
      }
    }
  }
}
