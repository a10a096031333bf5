// This class collects all data wich have to be stored to one file.

namespace LorbeRio
{
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Groups the saved connections with window and list view settings so that all of them serialize
  /// as one object; this works because CConnection is marked Serializable as well.
  /// </summary>
  [System.Serializable]
  public class CSetup
  {
    /// <summary>
    /// Null until a list is assigned, because a new CSetup does not create an empty list.
    /// </summary>
    private List<CConnection> connectionList;
    private Rectangle dimension;
    private int dockToTaskbar;
    private View listViewStyle;
    private string selectedFolder;

    public List<CConnection> ConnectionList
    {
      get { return this.connectionList; }
      set { this.connectionList = value; }
    }
    public Rectangle Dimension
    {
      get { return this.dimension; }
      set { this.dimension = value; }
    }
    public int DockToTaskbar
    {
      get { return this.dockToTaskbar; }
      set { this.dockToTaskbar = value; }
    }
    public View ListViewStyle
    {
      get { return this.listViewStyle; }
      set { this.listViewStyle = value; }
    }
    public string SelectedFolder
    {
      get { return this.selectedFolder; }
      set { this.selectedFolder = value; }
    }
  }
}
