/*
 * Checks that connections saved by one main window appear in the tree when another window starts
 * in the same directory. The first window is never shown; its list is saved through
 * SaveConnections.
 */
namespace LorbeRio.Tests
{
  using System.Linq;
  using System.Windows.Forms;
  using Xunit;

  public class StartTests
  {
    [Fact]
    public void SavedConnectionsAreReadBackIntoTheTree()
    {
      UI.NewWorkDir();
      using (frmMain first = new frmMain())
      {
        UI.Connections(first).Add(UI.Connection("Office", "alpha", "a"));
        UI.Connections(first).Add(UI.Connection("Lab", "beta", "b"));
        UI.Call(first, "SaveConnections", UI.Get(first, "password"));
      }
      using (frmMain main = UI.Start())
      {
        TreeView tree = (TreeView)UI.Get(main, "trvConnections");
        // Folders are sorted by name, so Lab comes before Office even though Office was added
        // first.
        Assert.Equal(new[] { "Lab", "Office" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal("beta", tree.Nodes[0].Nodes[0].Text);
        Assert.Equal("alpha", tree.Nodes[1].Nodes[0].Text);
      }
    }
  }
}
