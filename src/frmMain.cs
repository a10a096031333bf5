using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using MSTSCLib;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;

namespace LorbeRio
{
   /// <summary>
   /// Class for frmMain
   /// </summary>
   public class frmMain : Form
   {
      // Class for the display type when auto detect is used
      public struct DISPLAY_DEVICE
      {
         /// <summary>
         /// Field order and the fixed buffer sizes of 32 and 128 characters form the native layout
         /// that EnumDisplayDevices fills, so fields must not be reordered or resized.
         /// </summary>
         public int cb;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
         public string DeviceName;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string DeviceString;
         public int StateFlags;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string DeviceID;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
         public string DeviceKey;

         public DISPLAY_DEVICE(int flags)
         {
            cb = 0;
            StateFlags = flags;
            // The strings are pre-sized to the same lengths as their SizeConst buffers.
            DeviceName = new string(' ', 32);
            DeviceString = new string(' ', 128);
            DeviceID = new string(' ', 128);
            DeviceKey = new string(' ', 128);
            // Set last: a struct constructor must assign every field before this can be passed,
            // hence cb = 0 above. EnumDisplayDevices expects cb to hold the marshaled size of the
            // whole structure.
            cb = Marshal.SizeOf(this);
         }
      }

      /// <summary>
      /// Get API to access the display devices for the auto type
      /// </summary>
      /// <param name="lpDevice"></param>
      /// <param name="iDevNum"></param>
      /// <param name="lpDisplayDevice"></param>
      /// <param name="dwFlags"></param>
      /// <returns></returns>
      [DllImport("User32.dll")]
      private static extern bool EnumDisplayDevices(string lpDevice, int iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, int dwFlags);

      private List<CConnection> connectionList;
      private int openConnections;
      private CSetup setup;
      private string password;
      private CLogFile log;
      private System.Threading.Timer vTimer;
      private CDevModes devModes;
      private DISPLAY_DEVICE lpDisplayDevice = new DISPLAY_DEVICE(0);
      /// <summary>
      /// Reused as the output buffer for every EnumDisplayDevices call in populateScreens; each
      /// call overwrites it in place.
      /// </summary>
      private DISPLAY_DEVICE monitor_name = new DISPLAY_DEVICE(0);

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
      private System.Windows.Forms.MenuStrip menuMain;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.ContextMenuStrip contextMenuLst;
      private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
      private System.Windows.Forms.ToolStripMenuItem dockToTaskbarToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem openFullscreenToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem1;
      private System.Windows.Forms.TextBox txtQuickConnect;
      private System.Windows.Forms.Button btnQuickConnect;
      private System.Windows.Forms.TreeView trvConnections;
      private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
      private System.Windows.Forms.ImageList iconList;
      private System.Windows.Forms.ToolStripMenuItem screensToolStripMenuItem;
      private System.Windows.Forms.LinkLabel lblVersion;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem dockLeft;
      private System.Windows.Forms.ToolStripMenuItem dockRight;

      /// <summary>
      /// Get/Set Fullscreen display mode"
      /// </summary>
      public CDevModes DevModes
      {
         get
         {
            return (devModes);
         }
         set
         {
            devModes = value;
         }
      }

      /// <summary>
      /// Null until the screens menu item is first hovered.
      /// </summary>
      private frmId id;

      /// <summary>
      /// Class constructor
      /// </summary>
      public frmMain()
      {
         // Check command-line arguments
         string[] cmd = Environment.GetCommandLineArgs();
         // If log mode
         if (cmd.Length > 1 && cmd[1] == "-log")
         {
            // Only with -log as the first argument; otherwise log stays null, and frmRDC.setLog
            // receives null.
            log = new CLogFile("log.htm", "Log");
         }
         // Mono has no SID: the key comes from the identity's name there
         password = Type.GetType("Mono.Runtime") != null ? System.Security.Principal.WindowsIdentity.GetCurrent().Name : System.Security.Principal.WindowsIdentity.GetCurrent().User.ToString();
         // InitializeComponent must run before LoadSetup, which sets the form bounds and the
         // dockLeft and dockRight check marks.
         InitializeComponent();
         // Starts empty; LoadConnections replaces it in frmMain_Shown once Connections.dat is
         // read.
         connectionList = new List<CConnection>();
         LoadSetup();
      }

      /// <summary>
      /// Populate the tree for conneciton
      /// </summary>
      /// <param name="_selectedFolder">Which folder to select in the tree</param>
      private void populateTree(string _selectedFolder)
      {
         // Treenode for folder
         TreeNode folderNode = null;
         // Treenode for server connected
         TreeNode connectNode = null;
         // Clear the tree from all nodes
         trvConnections.Nodes.Clear();
         // Loop through all connections in the connectionlist
         foreach (CConnection con in connectionList)
         {
            folderNode = null;
            // Folder nodes use the folder text as their Name key and connection nodes get no Name,
            // so this lookup only hits folders.
            TreeNode[] localNode = trvConnections.Nodes.Find(con.Folder, true);
            if (localNode.Length > 0)
            {
               folderNode = localNode[0];
            }
            // If folder doesnt exist, create and add to the folder list
            if (folderNode == null)
            {
               folderNode = new TreeNode();
               folderNode.Name = con.Folder;
               folderNode.Text = con.Folder;
               // Image indices follow iconList: 0 server, 1 closed folder, 2 open folder.
               folderNode.ImageIndex = 1;
               folderNode.SelectedImageIndex = 2;
               trvConnections.Nodes.Add(folderNode);
            }
            if (folderNode != null)
            {
               connectNode = new TreeNode(con.Name);
               connectNode.ImageIndex = 0;
               folderNode.Nodes.Add(connectNode);
            }
         }
         // Sorting after all nodes are added orders the folders, and the connections within each,
         // by text.
         trvConnections.Sort();
         // If a folder is specified
         TreeNode[] node = trvConnections.Nodes.Find(_selectedFolder, false);
         // Only top-level nodes, which are the folders, are searched.
         if (node.GetLength(0) > 0)
         {
            node[0].Expand();
         }
      }

      /// <summary>
      /// Show the about window
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
      {
         frmAbout about = new frmAbout();
         about.ShowDialog(this);
         about.Dispose();
      }

      /// <summary>
      /// Quick connect
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnQuickConnect_Click(object sender, EventArgs e)
      {
         QuickConnect();
      }

      /// <summary>
      /// Close application
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void closeToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Check if connection already exist
      /// </summary>
      /// <param name="_folder"></param>
      /// <param name="_name"></param>
      /// <returns></returns>
      public bool connectionExists(string _folder, string _name)
      {
         bool ret = false;
         try
         {
            foreach (CConnection con in connectionList)
            {
               // Name and folder are compared ignoring case, so "Srv" and "srv" in one folder
               // count as the same connection.
               if (con.Name.ToLower() == _name.ToLower() && con.Folder.ToLower() == _folder.ToLower())
               {
                  return (true);
               }
            }
         }
         catch
         {
            // A null name or folder on an entry throws from ToLower and lands here, returning
            // false.
            return (ret);
         }
         return (ret);
      }

      /// <summary>
      /// Delete all connections
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
      {
         connectionList.Clear();
      }

      /// <summary>
      /// Delete connection
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
      {
         CConnection sel;
         // Find selected connection in the list
         sel = findSelected();
         if (sel != null)
         {
            // After removal the list is saved at once. Removing the last connection deletes
            // Connections.dat, and the tree reopens the folder that held it.
            if (MessageBox.Show(string.Format("Delete {0}?", sel.Name),
                  "Delete", MessageBoxButtons.OKCancel) ==
                  DialogResult.OK)
            {
               // Remove from the list
               connectionList.Remove(sel);
               // Save
               SaveConnections(password);
               // Populate the tree
               populateTree(sel.Folder);
            }
         }
      }

      /// <summary>
      /// Open edit window
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void editToolStripMenuItem_Click(object sender, EventArgs e)
      {
         CConnection sel;
         if (trvConnections.SelectedNode != null)
         {
            sel = null;
            // Find selected connection in the list
            sel = findSelected();

            if (sel != null)
            {
               // Call the settings window
               frmSettings f = new frmSettings(sel, this);
               // If folder is selected
               if (trvConnections.SelectedNode.Parent == null)
               {
                  // Force multi edit mode is on
                  f.MultiEdit = true;
               }
               // For a folder node sel is the placeholder from findSelected holding only the
               // folder name, which is why MultiEdit is forced above.
               f.ShowDialog(this);
               // If saved
               if (f.DialogResult == DialogResult.OK)
               {
                  // In multi edit mode the returned connection carries only the shared changes: an
                  // empty password or an empty folder means leave unchanged for every connection
                  // in the folder. For a single connection, Remove then Add moves the edited item
                  // to the end of the list; the tree order comes from Sort, not from list order.
                  // The finally block saves and redraws even when an error is swallowed.
                  try
                  {
                     // All changed connection data must be in the returned conneciton
                     sel = f.Connection;
                     // If multi edit mode
                     if (f.MultiEdit)
                     {
                        // Move to the first connection in the folder
                        TreeNode n = trvConnections.SelectedNode.FirstNode;
                        // Loop until all connections in the folder is done
                        while (n != null)
                        {
                           // Select connection in the list
                           trvConnections.SelectedNode = n;
                           // Selecting each child in turn lets findSelected resolve it. When the
                           // loop ends the last child stays selected, so SelectedNode.Parent
                           // further down is still the edited folder.
                           CConnection con = findSelected();
                           // If a new password is specified
                           if (sel.Password != "")
                           {
                              // Update the password
                              con.Password = sel.Password;
                           }
                           // If a new folder is specified
                           if (sel.Folder != "" &&
                                sel.Folder != null)
                           {
                              // Update the folder
                              con.Folder = sel.Folder;
                           }
                           // Remove the connection
                           if (connectionList.Remove(con))
                           {
                              // If remove is sucessfull, re-add it again
                              connectionList.Add(con);
                           }
                           // Next connection
                           n = n.NextNode;
                        }
                        // If a new folder is specified
                        if (sel.Folder != "" &&
                           sel.Folder != null)
                        {
                           // Update the folder name if selected on the tree
                           trvConnections.SelectedNode.Parent.Text = sel.Folder;
                        }
                     }
                     // Only one server, not a folder
                     else
                     {
                        // Remove
                        if (connectionList.Remove(sel))
                        {
                           // Re-add
                           connectionList.Add(sel);
                        }
                     }
                  }
                  catch
                  {
                     // Do nothing
                  }
                  finally
                  {
                     // Save the connections
                     SaveConnections(password);
                     // Populate the tree
                     populateTree(sel.Folder);
                  }
               }
               // Dispose setting window
               f.Dispose();
            }
         }
         else
         {
            MessageBox.Show(this, "No Folder selected", "Error");
         }
      }

      /// <summary>
      /// Export a connection
      /// </summary>
      private void exportConnection()
      {
         // Get selected connection
         CConnection con = findSelected();
         // Create a connection list
         List<CConnection> returnConnectionList = new List<CConnection>();
         // One connection is written as a one-item list, so import reads single and full exports
         // alike. Unlike Connections.dat, export files are plain XML with no CCrypto step.
         SaveFileDialog s = new SaveFileDialog();
         s.Filter = "R-TreeGold Connection (*.rtc)|*.rtc";
         s.RestoreDirectory = true;
         DialogResult result = s.ShowDialog(this);
         if (result == DialogResult.OK)
         {
            string fileName = s.FileName;
            try
            {
               // Add the selected conneciton to the list
               returnConnectionList.Add(con);
               // Open saveas file name
               FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
               // Make an XML
               XmlSerializer x = new XmlSerializer(typeof(List<CConnection>));
               // Serialize the list to the file
               x.Serialize(fs, returnConnectionList);
               fs.Close();
            }
            catch (Exception e)
            {
               MessageBox.Show(e.Message);
            }
         }
      }

      /// <summary>
      /// Call export connection
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void exportToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Writes the whole list in the same .rtc format as exportConnection.
         SaveFileDialog s = new SaveFileDialog();
         s.Filter = "R-TreeGold Connection (*.rtc)|*.rtc";
         s.RestoreDirectory = true;
         DialogResult result = s.ShowDialog(this);
         if (result == DialogResult.OK)
         {
            string fileName = s.FileName;
            try
            {
               // Open saveas file name
               FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
               // Make an XML
               XmlSerializer x = new XmlSerializer(typeof(List<CConnection>));
               // Serialize the list to the file
               x.Serialize(fs, connectionList);
               fs.Close();
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message);
            }
         }
      }

      /// <summary>
      /// Export a conneciton data to file
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void exportToolStripMenuItem1_Click(object sender, EventArgs e)
      {
         // findSelected dereferences SelectedNode, hence this check.
         if (trvConnections.SelectedNode != null)
         {
            exportConnection();
         }
         else
         {
            MessageBox.Show(this, "No Folder selected", "Error");
         }
      }

      /// <summary>
      /// Find the selected connection in the connection list
      /// </summary>
      /// <returns></returns>
      private CConnection findSelected()
      {
         // If a folder is selected retuen a new connection since for folders the data is collected in the tree
         if (trvConnections.SelectedNode.Parent == null)
         {
            // Precondition: SelectedNode is not null. Top-level nodes are folders and come back as
            // a new placeholder that is not in connectionList.
            CConnection f = new CConnection();
            f.Folder = trvConnections.SelectedNode.Text;
            return (f);
         }

         // Find selected connection in the list
         try
         {
            // Matched by name and parent folder, ignoring case. Returns null when nothing matches;
            // the catch also yields null when a compared name is null.
            return (connectionList.Find(c => c.Name.ToLower() == trvConnections.SelectedNode.Text.ToLower() &&
               c.Folder.ToLower() == trvConnections.SelectedNode.Parent.Text.ToLower()));
         }
         catch
         {
           // Do nothing
         }
         return (null);
      }

      /// <summary>
      /// On application close save the settings file
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
      {
         // Runs only when FormClosing did not cancel, so the layout is saved once, on a real exit.
         SaveSetup();
      }

      /// <summary>
      /// Application closing event
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
      {
         // If conections is open
         if (openConnections > 0)
         {
            if (openConnections == 1)
            {
               MessageBox.Show(this, "Can not close.\nThere is an open connection", "Error");
            }
            else
            {
               MessageBox.Show(this, string.Format("Can not close.\nThere are {0} open connections", openConnections), "Error");
            }
            // Closing is refused while openConnections is above zero. The count rises only after a
            // successful Connect and falls in frmRDC_FormClosed.
            e.Cancel = true;
         }
      }

      /// <summary>
      /// After the rdc is closed save the new size
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void frmRDC_FormClosed(object sender, FormClosedEventArgs e)
      {
         // Attached only to windows whose Connect succeeded, so each decrement matches an earlier
         // increment. doSave decides whether to write. SaveConnections writes connectionList, so
         // only changes made to the list's own CConnection instance reach the file.
         bool save = false;
         // one less open connection
         openConnections--;
         // type 1, windowed
         if (sender.GetType() == typeof(frmRDC))
         {
            // Get the new size
            save = ((frmRDC)sender).doSave();
         }
         // type 2, fullscreen
         else if (sender.GetType() == typeof(frmRDCFullscreen))
         {
            // Get the new size
            save = ((frmRDCFullscreen)sender).doSave();
         }
         sender = null;
         // If the size is to be saved
         if (save)
         {
            // Save the connection
            SaveConnections(password);
         }
      }

      /// <summary>
      /// Import connection data
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void importToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Imported entries are appended after the existing ones, so a name and folder already
         // present gives a second entry. The result is saved and the tree is rebuilt from
         // connectionList.
         FileStream rdr = null;
         OpenFileDialog s = new OpenFileDialog();
         s.Filter = "R-TreeGold Connection (*.rtc)|*.rtc";
         s.RestoreDirectory = true;
         DialogResult result = s.ShowDialog(this);
         TreeNode folderNode = null;
         if (result == DialogResult.OK)
         {
            string fileName = s.FileName;
            try
            {
               rdr = new FileStream(fileName, FileMode.Open, FileAccess.Read);
               XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<CConnection>));
               // Do not resolve external entities in the imported file
               XmlReaderSettings readerSettings = new XmlReaderSettings();
               readerSettings.DtdProcessing = DtdProcessing.Ignore;
               readerSettings.XmlResolver = null;
               // Descriptize the file
               List<CConnection> myConType = (List<CConnection>)xmlSerializer.Deserialize(XmlReader.Create(rdr, readerSettings));
               // Clear the old tree
               trvConnections.Nodes.Clear();
               // Loop through the list
               foreach (CConnection con in myConType)
               {
                  // If no folder avaliable
                  if (con.Folder == null)
                  {
                     // A null folder becomes a single space, so the tree key and the lower-case
                     // comparisons always get a string.
                     con.Folder = " ";
                  }
                  // Add to the list
                  connectionList.Add(con);
                  folderNode = null;
                  TreeNode[] localNode = trvConnections.Nodes.Find(con.Folder, true);
                  if (localNode.Length > 0)
                  {
                     folderNode = localNode[0];
                  }
                  // If the folder doesnt exist, create and add it to the folder list
                  if (folderNode == null)
                  {
                     folderNode = new TreeNode();
                     folderNode.Name = con.Folder;
                     folderNode.Text = con.Folder;
                  }
                  if (folderNode != null)
                  {
                     folderNode.Nodes.Add(new TreeNode(con.Name));
                  }
               }
               // Save the connection list
               SaveConnections(password);
               // Populate the tree
               populateTree(setup.SelectedFolder);
            }
            catch (Exception ex)
            {
               // Not a connection export
               MessageBox.Show(this, ex.Message, "Error");
            }
            finally
            {
               // Close the file
               if (rdr != null)
               {
                  // Closes the file whether or not deserialization succeeded.
                  rdr.Close();
               }
            }
         }
      }

      /// <summary>
      /// Load the connections
      /// </summary>
      /// <param name="_password"></param>
      private void LoadConnections(string _password)
      {
         // The key comes from the current account in the constructor, so the file reads back only
         // with the same key that wrote it. If the file does not exist, connectionList is left as
         // it was, which at start-up is the empty list from the constructor. Any other failure is
         // reported and also leaves the list unchanged, because it is assigned only after
         // Deserialize succeeds.
         FileStream rdr = null;
         MemoryStream decrypted = null;
         try
         {
            // Open the connection file
            rdr = new FileStream("Connections.dat", FileMode.Open, FileAccess.Read);
            // Get the data
            StreamReader reader = new StreamReader(rdr);
            string data = reader.ReadToEnd();
            // Create a memory stream
            decrypted = new MemoryStream();
            reader.Close();
            // Decrypt the data
            data = new CCrypto().DecryptText(data, _password);
            // Convert to byte[]
            byte[] b = System.Text.Encoding.UTF8.GetBytes(data);
            // Write to memory stream
            decrypted.Write(b, 0, b.Length);
            // Rewind after writing, otherwise Deserialize would start at the end of the stream.
            decrypted.Position = 0;
            // Make an XML
            XmlSerializer x = new XmlSerializer(typeof(List<CConnection>));
            // Descriptize the data
            connectionList = (List<CConnection>)x.Deserialize(decrypted);
         }
         catch (FileNotFoundException)
         {
            // No connections saved yet
         }
         catch (Exception e)
         {
            MessageBox.Show(this, e.Message, "Error loading connections");
         }
         finally
         {
            // close memory stream
            if (decrypted != null)
            {
               decrypted.Close();
            }
            // Close file
            if (rdr != null)
            {
               rdr.Close();
            }
         }
      }

      /// <summary>
      /// Load setup/settings
      /// </summary>
      private void LoadSetup()
      {
         FileStream rdr = null;
         try
         {
            // A default CSetup is in place before reading. If setup.dat is absent or unreadable,
            // setup still stays non-null for frmMain_Shown, frmMain_Activated and the dock
            // handlers.
            setup = new CSetup();
            // Make an XML
            XmlSerializer x = new XmlSerializer(typeof(CSetup));
            // Open the settings file
            rdr = new FileStream("setup.dat", FileMode.Open);
            // Descriptize it
            setup = (CSetup)x.Deserialize(rdr);
            if (rdr != null)
            {
               rdr.Close();
            }
            if (setup != null)
            {
               // Position is restored as saved; SaveSetup has already replaced bounds that had a
               // negative Left.
               this.Left = setup.Dimension.Left;
               this.Top = setup.Dimension.Top;
               // Sizes of 100 or less are ignored and the designer size is kept.
               if (setup.Dimension.Width > 100)
               {
                  this.Width = setup.Dimension.Width;
               }
               if (setup.Dimension.Height > 100)
               {
                  this.Height = setup.Dimension.Height;
               }
               // DockToTaskbar: 0 none, 1 left, 2 right.
               if (setup.DockToTaskbar == 1)
               {
                  dockLeft.Checked = true;
               }
               else if (setup.DockToTaskbar == 2)
               {
                  dockRight.Checked = true;
               }
            }
         }
         catch
         {
            // Do nothing
         }
         finally
         {
            if (rdr != null)
            {
               rdr.Close();
            }
         }
      }

      /// <summary>
      /// Open connection event
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void lstConnections_DoubleClick(object sender, EventArgs e)
      {
         OpenConnection(false, findSelected(), null, false);
      }

      /// <summary>
      /// add new connection
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void newToolStripMenuItem_Click(object sender, EventArgs e)
      {
         CConnection f = new CConnection();
         if (trvConnections.SelectedNode != null)
         {
            // This item is shown only in folder context, so the selected node's text is a folder
            // name and becomes the preset folder.
            f.Folder = trvConnections.SelectedNode.Text;
            frmSettings setting = new frmSettings(f, this);
            setting.ShowDialog(this);
            if (setting.DialogResult == DialogResult.OK)
            {
               f = setting.Connection;
               connectionList.Add(f);
               // Save the connections
               SaveConnections(password);
               // Populate the tree
               populateTree(f.Folder);
            }
         }
         else
         {
            MessageBox.Show(this, "No Folder selected", "Error");
         }
      }

      /// <summary>
      /// Open a connection
      /// </summary>
      /// <param name="_desktop"></param>
      /// <param name="_connection"></param>
      /// <param name="_screen"></param>
      /// <param name="_forcefullscreen"></param>
      private void OpenConnection(bool _desktop, CConnection _connection, Screen _screen, bool _forcefullscreen)
      {
         // If not a desktop connection and fullscreen
         if (!_desktop && (_connection.Fullscreen || _forcefullscreen))
         {
            // Open fullscreen window
            frmRDCFullscreen f = new frmRDCFullscreen(_connection);
            // The fullscreen window does its own placement, so this path returns before any sizing
            // below, and it is not given the log. Desktop connections never take this path, even
            // when the connection has Fullscreen set.
            if (f.Connect())
            {
               f.FormClosed += new FormClosedEventHandler(this.frmRDC_FormClosed);
               // One more conneciton
               openConnections++;
            }
            return;
         }
         // Open the window
         frmRDC r = new frmRDC(_connection, _screen);
         r.setLog(log);
         // A manual start position makes the Left and Top set below take effect.
         r.StartPosition = FormStartPosition.Manual;
         // If it is a desktop connection
         if (_desktop)
         {
            // Force dekstop mode
            _connection.Desktop = true;
         }
         // If on a secondary screen
         if (_screen != null)
         {
            // A given screen is filled to its working area without a border. When _desktop is
            // true, the Desktop flag set above stays on the CConnection; for a list entry it is
            // written by the next SaveConnections.
            r.Left = _screen.WorkingArea.Left;
            r.Top = _screen.WorkingArea.Top;
            r.ClientSize = new Size(_screen.WorkingArea.Width, _screen.WorkingArea.Height);
            r.FormBorderStyle = FormBorderStyle.None;
         }
         else if (_connection.Desktop)
         {
            // if using multi monitor
            if (_connection.UseMultimon)
            {
               // The virtual screen spans every monitor and can start at a negative Left when a
               // monitor lies left of the primary one.
               r.Left = SystemInformation.VirtualScreen.Left;
               r.Top = SystemInformation.VirtualScreen.Top;
               r.ClientSize = new Size(SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
            }
            // or if using ordinary desktop connection
            else
            {
               // Working area of the monitor that holds the main form.
               r.Left = Screen.GetWorkingArea(this).Left;
               r.Top = Screen.GetWorkingArea(this).Top;
               r.ClientSize = new Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
            }
            r.FormBorderStyle = FormBorderStyle.None;
         }
         else
         {
            // Windowed connections use the stored position, with Resolution as the outer window
            // size rather than the client size.
            r.Left = _connection.Position.X;
            r.Top = _connection.Position.Y;
            r.Size = new Size(_connection.Resolution.Width, _connection.Resolution.Height);
         }
         // The close handler and the counter are set only after a successful Connect; a window
         // that fails to connect is not counted.
         if (r.Connect())
         {
            r.FormClosed += new FormClosedEventHandler(this.frmRDC_FormClosed);
            // One more conneciton
            openConnections++;
         }
      }

      /// <summary>
      /// Open a connection fullscreen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void openFullscreenToolStripMenuItem_Click(object sender, EventArgs e)
      {
         OpenConnection(false, findSelected(), null, true);
      }

      /// <summary>
      /// Quick connect, simple quick connect to a server
      /// </summary>
      private void QuickConnect()
      {
         // The placeholder is still in the box when the button is pressed without the box ever
         // having had focus, so that text is excluded here.
         if (txtQuickConnect.Text.Length > 0 && txtQuickConnect.Text != "Enter server for quick connect")
         {
            // Quick connections are never added to connectionList or saved. They open with
            // _desktop true, so they always fill the working area and never go fullscreen.
            CConnection con = new CConnection();
            // Set connection data
            con.ServerName = txtQuickConnect.Text;
            con.Password = "";
            con.Name = "Quick";
            con.ColorDepth = CConnection.Colors.HighestQuality;
            // Open connection
            OpenConnection(true, con, null, false);
         }
      }

      /// <summary>
      /// Save the connections list
      /// </summary>
      /// <param name="_password"></param>
      private void SaveConnections(string _password)
      {
         // Connections.dat holds the list serialized to UTF-8 XML, encrypted as text by CCrypto
         // with the account key, then written as UTF-8. LoadConnections reverses these steps. An
         // empty list deletes the file instead of writing an empty one, and FileMode.Create
         // truncates any existing file.
         try
         {
            // if atleast one connection
            if (connectionList.Count > 0)
            {
               // Create the connections file
               FileStream rdr = new FileStream("Connections.dat", FileMode.Create, FileAccess.Write);
               // Create a memory stream
               MemoryStream enc = new MemoryStream();
               // Make an XML
               XmlSerializer x = new XmlSerializer(typeof(List<CConnection>));
               // Serialize
               x.Serialize(enc, connectionList);
               // MemoryStream.ToArray still returns the data after Close.
               enc.Close();
               byte[] b = enc.ToArray();
               string ss = System.Text.Encoding.UTF8.GetString(b);
               // Encrypt the file
               ss = new CCrypto().EncryptText(ss, _password);
               b = System.Text.Encoding.UTF8.GetBytes(ss);
               // Write the connections
               rdr.Write(b, 0, b.Length);
               rdr.Close();
            }
            else
            {
               // The last connection is deleted
               File.Delete("Connections.dat");
            }
         }
         catch (Exception e)
         {
            MessageBox.Show(e.Message);
         }
      }

      /// <summary>
      /// Save settings
      /// </summary>
      private void SaveSetup()
      {
         try
         {
            XmlSerializer x = new XmlSerializer(typeof(CSetup));
            // REmove the old file
            FileStream rdr = new FileStream("setup.dat", FileMode.Create);
            if (setup != null)
            {
               // Update the position and size
               setup.Dimension = new Rectangle(this.Left, this.Top, this.Width, this.Height);
               // A minimized window reports a large negative Left, as can a window on a monitor
               // left of the primary one. Either way the saved bounds fall back to 262x408 at the
               // origin.
               if (setup.Dimension.Left < 0)
               {
                  setup.Dimension = new Rectangle(0,0,262,408);
               }
               // A connection node saves its parent folder's name and a folder node saves its own;
               // populateTree expands that folder on the next start.
               if (trvConnections.SelectedNode != null)
               {
                  if (trvConnections.SelectedNode.Parent != null)
                  {
                     setup.SelectedFolder = trvConnections.SelectedNode.Parent.Text;
                  }
                  else
                  {
                     setup.SelectedFolder = trvConnections.SelectedNode.Text;
                  }
               }
               // Serialize
               x.Serialize(rdr, setup);
               rdr.Close();
            }
         }
         catch (Exception e)
         {
            // Errors while saving on close are swallowed and do not stop the exit.
            string error = e.Message;
         }
      }

      /// <summary>
      /// Double click on a connection
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void trvConnections_MouseDoubleClick(object sender, MouseEventArgs e)
      {
      }

      /// <summary>
      /// Node click
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void trvConnections_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
      {
         // TreeView does not select a node on right-click by itself. Selecting on every mouse
         // click makes the context menu commands and findSelected act on the clicked node.
         trvConnections.SelectedNode = e.Node;
      }

      /// <summary>
      /// Node double click
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void trvConnections_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
      {
         // If not a folder is selected
         if (trvConnections.SelectedNode.Parent != null)
         {
            // Only connection nodes have a parent; a double click on a folder is left to the
            // tree's own expand and collapse.
            OpenConnection(false, findSelected(), null, false);
         }
      }

      /// <summary>
      /// Enter quick connect text box, reset text
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtQuickConnect_Enter(object sender, EventArgs e)
      {
         // The placeholder is shown in the designer's inactive-caption color. The first entry
         // clears it and switches to black; later entries keep what was typed.
         if (txtQuickConnect.ForeColor != Color.Black)
         {
            txtQuickConnect.ForeColor = Color.Black;
            txtQuickConnect.Text = "";
         }
      }

      /// <summary>
      /// Key press on quick connect
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtQuickConnect_KeyUp(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
         {
            QuickConnect();
         }
      }

      /// <summary>
      /// Context menu event
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void contextMenuLst_Opening(object sender, CancelEventArgs e)
      {
         // Mono opens the menu before NodeMouseClick selects the node under the mouse
         trvConnections.SelectedNode = trvConnections.GetNodeAt(trvConnections.PointToClient(Cursor.Position)) ?? trvConnections.SelectedNode;
         // Nothing selected or a top-level node means folder context, where only New applies. Edit
         // stays visible in both cases.
         if (trvConnections.SelectedNode == null || trvConnections.SelectedNode.Parent == null)
         {
            deleteToolStripMenuItem.Visible = false;
            openFullscreenToolStripMenuItem.Visible = false;
            screensToolStripMenuItem.Visible = false;
            newToolStripMenuItem.Visible = true;
            exportToolStripMenuItem1.Visible = false;
         }
         else
         {
            deleteToolStripMenuItem.Visible = true;
            openFullscreenToolStripMenuItem.Visible = true;
            screensToolStripMenuItem.Visible = true;
            newToolStripMenuItem.Visible = false;
            exportToolStripMenuItem1.Visible = true;
         }
      }

      /// <summary>
      /// Add new connecion
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void newToolStripMenuItem1_Click(object sender, EventArgs e)
      {
         // File New starts with no folder preset; populateTree then expands whatever folder the
         // dialog set.
         CConnection f = new CConnection();
         frmSettings setting = new frmSettings(f, this);
         setting.ShowDialog(this);
         if (setting.DialogResult == DialogResult.OK)
         {
            f = setting.Connection;
            connectionList.Add(f);
            // Save the connections
            SaveConnections(password);
            // Populate the tree
            populateTree(f.Folder);
         }
      }

      /// <summary>
      /// Keypress on a connection
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void trvConnections_KeyPress(object sender, KeyPressEventArgs e)
      {
         // If not a folder is selected
         if (trvConnections.SelectedNode != null && trvConnections.SelectedNode.Parent != null)
         {
            // Any character key, not only Enter, opens the selected connection.
            OpenConnection(false, findSelected(), null, false);
         }
      }

      /// <summary>
      /// Populate the screens menu
      /// </summary>
      private void populateScreens()
      {
         // Fetch the screens item
         ToolStripMenuItem item1 = (ToolStripMenuItem)contextMenuLst.Items["screensToolStripMenuItem"];
         // Clear the items in the sub menu
         item1.DropDownItems.Clear();
         // Loop through the list of screens
         for (int i = 0; i < Screen.AllScreens.Length; i++)
         {
            // The sub menu is rebuilt from scratch on every call, so Refresh picks up monitors
            // attached since start-up.
            Screen screen = Screen.AllScreens[i];
            // For all display devices
            EnumDisplayDevices(screen.DeviceName, 0, ref monitor_name, 0);
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = monitor_name.DeviceString.Trim();
            item.Tag = screen;
            item.Text = monitor_name.DeviceString.Trim();
            // The Tag holds the Screen, which tells items apart when two monitors report the same
            // description. MultiScreen_Click hides the identity form first and opens a desktop
            // connection filling that screen's working area.
            item.Click += new EventHandler(this.MultiScreen_Click);
            // The identity form is centred on the hovered screen. On a 1920x1080 screen whose
            // Bounds.Left is 1920, a 300x200 form goes to (1920 + 810, 0 + 440) = (2730, 440). The
            // form is created when the parent screens item is hovered, which the pointer passes
            // before reaching these sub items.
            item.MouseEnter += new EventHandler(this.sub_MouseEnter);
            item.MouseLeave += new EventHandler(this.sub_MouseLeave);
            // Add the screen
            item1.DropDownItems.Add(item);
         }
         // Add("-") inserts a separator between the screen items and Refresh.
         item1.DropDownItems.Add("-");
         // Add the refresh item
         ToolStripMenuItem item2 = new ToolStripMenuItem();
         item2.Name = "screensToolStripMenuItemRefresh";
         item2.Text = "Refresh";
         item2.Click += new EventHandler(this.refresh_Click);
         item1.DropDownItems.Add(item2);
      }

      /// <summary>
      /// Holding the mouse cursor on a sub item, hide device identity form
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void sub_MouseLeave(object sender, EventArgs e)
      {
         // Hide form
         id.Visible = false;
      }

      /// <summary>
      /// Holding the mouse on a sub item, show device identity
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void sub_MouseEnter(object sender, EventArgs e)
      {
         // If form already visible
         if (id.Visible)
         {
            // hide it
            id.Visible = false;
         }
         // Fetch sub item
         ToolStripMenuItem mi = (ToolStripMenuItem)sender;
         // Get the screen attached to the tag property
         Screen screen = (Screen)mi.Tag;
         // Find out where to put the form
         Point p = new Point(screen.Bounds.Width / 2 - id.Width / 2, screen.Bounds.Height / 2 - id.Height / 2);
         // Show the form
         id.Visible = true;
         // Locate it on the screen
         id.Location = new Point(p.X + screen.Bounds.Left, p.Y + screen.Bounds.Top);
      }

      /// <summary>
      /// On Show, populate screens and tree
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void frmMain_Shown(object sender, EventArgs e)
      {
         // Loading here rather than in the constructor gives error message boxes a shown owner
         // window. The order matters: the tree is built from the loaded list and expands the
         // folder saved in setup.
         LoadConnections(password);
         populateTree(setup.SelectedFolder);
         populateScreens();
      }

      /// <summary>
      /// Refresh screens submenu
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void refresh_Click(object sender, EventArgs e)
      {
         populateScreens();
      }

      /// <summary>
      /// Open desktop on a specific screen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void MultiScreen_Click(object sender, EventArgs e)
      {
         // Hide identitfy form
         id.Hide();
         // Fetch item
         ToolStripMenuItem mi = (ToolStripMenuItem)sender;
         // Get the screen object
         Screen screen = (Screen)mi.Tag;
         // Open connection
         OpenConnection(true, findSelected(), screen, false);
      }

      /// <summary>
      /// Update available label clicked
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void lblVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         System.Diagnostics.Process p = new System.Diagnostics.Process();
         p.EnableRaisingEvents = false;
         p.StartInfo.FileName = Properties.Settings.Default.Download;
         // Mono's shell start opens no URL: xdg-open does
         if (Type.GetType("Mono.Runtime") != null) { p.StartInfo.Arguments = p.StartInfo.FileName; p.StartInfo.FileName = "xdg-open"; }
         p.Start();
      }

      /// <summary>
      /// On click backup menu event
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void backupToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Call backup form
         frmBackup backup = new frmBackup(connectionList);
         backup.ShowDialog(this);
         // On restore the whole list is replaced by the backup form's list and saved at once;
         // without a restore nothing changes.
         if (backup.Restored)
         {
            connectionList = backup.ConnectionList;
            // Save restored connections
            SaveConnections(password);
            // Populate the tree
            populateTree(setup.SelectedFolder);
         }
         backup.Dispose();
      }

      /// <summary>
      /// On form load
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void frmMain_Load(object sender, EventArgs e)
      {
         // Setup the thread to check for version
         vTimer = new System.Threading.Timer(
                     new System.Threading.TimerCallback(vTimer_Callback),
                     null, 5000, System.Threading.Timeout.Infinite
         );
      }

      /// <summary>
      /// Check latest version thread
      /// </summary>
      /// <param name="state"></param>
      private void vTimer_Callback(object state)
      {
         // Scheduled in frmMain_Load with a 5000 ms delay and an infinite period, so this runs
         // once on a thread-pool thread. That is why the label is shown through Invoke and the
         // timer is disposed in finally.
         WebClient c = new WebClient();

         try
         {
            // Fetch file with version number
            string result = c.DownloadString(Properties.Settings.Default.Version);
            c.Dispose();
            // Get the current version
            int iVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            // The version is built by joining Major, Minor and Build as digits: 2.1.5 gives "215",
            // compared as 215. The downloaded text must be an integer in the same form; anything
            // that does not parse ends in the catch and the label stays hidden.
            string sVersion = iVersion.ToString();
            sVersion += System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            sVersion += System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            // Create and check version number
            long newVersion = Convert.ToInt64(result);
            long currentVersion = Convert.ToInt64(sVersion);
            if (newVersion > currentVersion)
            {
               // show label; through the form, as Mono runs Invoke of a control with no handle on this thread
               Invoke(new MethodInvoker((() =>
                     lblVersion.Visible = true)));
            }
         }
         catch
         {
            //ignore exceptions
         }
         finally
         {
            c.Dispose();
            // One-shot timer, so disposing it here ends the check for this run.
            vTimer.Dispose();
         }
      }

      /// <summary>
      /// On mouse enter screens item, create a new device identity form
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void screensToolStripMenuItem_MouseEnter(object sender, EventArgs e)
      {
         // Dispose old
         if (id != null)
         {
            // A fresh identity form is made each time the screens item is hovered, and the
            // previous one is disposed first.
            id.Dispose();
         }
         // Create a new form
         id = new frmId();
         // Make it invisible
         id.Visible = false;
      }

      /// <summary>
      /// On form activated
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void frmMain_Activated(object sender, EventArgs e)
      {
         // If state is normal and docked
         if (WindowState == FormWindowState.Normal && setup.DockToTaskbar != 0)
         {
            // Docking position
            Point p = new Point(0, 0);
            // Docking left
            if (setup.DockToTaskbar == 1)
            {
               // Where to put the form
               p = new Point(0, Screen.PrimaryScreen.WorkingArea.Height - this.Height);
            }
            // Docking right
            if (setup.DockToTaskbar == 2)
            {
               // Where to put the form
               p = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.Width,
                     Screen.PrimaryScreen.WorkingArea.Height - this.Height);
            }
            // Set the position
            this.Left = p.X;
            // Runs on every activation, so while docked the form snaps back after being moved.
            // Left dock puts it at the bottom-left of the primary working area and right dock at
            // the bottom-right. With a 1920x1040 working area and a 300x400 form, left gives (0,
            // 640) and right gives (1620, 640). dockLeft_Click and dockRight_Click call this
            // handler directly with null arguments to reposition at once; the arguments are not
            // read.
            this.Top = p.Y;
         }
      }

      /// <summary>
      /// Menu event, toggle dock left
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dockLeft_Click(object sender, EventArgs e)
      {
         // If checked
         if (((ToolStripMenuItem)sender).Checked == true)
         {
            // Set settins property
            setup.DockToTaskbar = 1;
            // Uncheck other post
            dockRight.Checked = false;
            // Repo form to reset position
            frmMain_Activated(null, null);
         }
         // If unchecked
         else
         {
            // Set settins property
            setup.DockToTaskbar = 0;
         }
      }

      /// <summary>
      /// Menu event, toggle dock right
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dockRight_Click(object sender, EventArgs e)
      {
         // If checked
         if (((ToolStripMenuItem)sender).Checked == true)
         {
            // Set settins property
            setup.DockToTaskbar = 2;
            // Uncheck other post
            dockLeft.Checked = false;
            // Repo form to reset position
            frmMain_Activated(null, null);
         }
         // If unchecked
         else
         {
            // Set settins property
            setup.DockToTaskbar = 0;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
         this.panel2 = new System.Windows.Forms.Panel();
         this.lblVersion = new System.Windows.Forms.LinkLabel();
         this.trvConnections = new System.Windows.Forms.TreeView();
         this.contextMenuLst = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.openFullscreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.screensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.iconList = new System.Windows.Forms.ImageList(this.components);
         this.menuMain = new System.Windows.Forms.MenuStrip();
         this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
         this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
         this.dockToTaskbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.dockLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.dockRight = new System.Windows.Forms.ToolStripMenuItem();
         this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.txtQuickConnect = new System.Windows.Forms.TextBox();
         this.btnQuickConnect = new System.Windows.Forms.Button();
         this.panel2.SuspendLayout();
         this.contextMenuLst.SuspendLayout();
         this.menuMain.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel2
         // 
         this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.panel2.Controls.Add(this.lblVersion);
         this.panel2.Controls.Add(this.trvConnections);
         this.panel2.Controls.Add(this.menuMain);
         this.panel2.Location = new System.Drawing.Point(0, -3);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(284, 331);
         this.panel2.TabIndex = 5;
         // 
         // lblVersion
         // 
         this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lblVersion.BackColor = System.Drawing.SystemColors.Control;
         this.lblVersion.ForeColor = System.Drawing.Color.Red;
         this.lblVersion.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.lblVersion.LinkColor = System.Drawing.Color.Red;
         this.lblVersion.Location = new System.Drawing.Point(190, 1);
         this.lblVersion.Name = "lblVersion";
         this.lblVersion.Size = new System.Drawing.Size(94, 23);
         this.lblVersion.TabIndex = 6;
         this.lblVersion.TabStop = true;
         this.lblVersion.Text = "Update available";
         this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.lblVersion.Visible = false;
         this.lblVersion.VisitedLinkColor = System.Drawing.Color.Red;
         this.lblVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblVersion_LinkClicked);
         // 
         // trvConnections
         // 
         this.trvConnections.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
         this.trvConnections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.trvConnections.ContextMenuStrip = this.contextMenuLst;
         this.trvConnections.Dock = System.Windows.Forms.DockStyle.Fill;
         this.trvConnections.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.trvConnections.ImageIndex = 0;
         this.trvConnections.ImageList = this.iconList;
         this.trvConnections.Indent = 20;
         this.trvConnections.Location = new System.Drawing.Point(0, 24);
         this.trvConnections.Name = "trvConnections";
         this.trvConnections.SelectedImageIndex = 0;
         this.trvConnections.Size = new System.Drawing.Size(284, 307);
         this.trvConnections.TabIndex = 5;
         this.trvConnections.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvConnections_NodeMouseClick);
         this.trvConnections.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvConnections_NodeMouseDoubleClick);
         this.trvConnections.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.trvConnections_KeyPress);
         // 
         // contextMenuLst
         // 
         this.contextMenuLst.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.openFullscreenToolStripMenuItem,
            this.screensToolStripMenuItem,
            this.exportToolStripMenuItem1});
         this.contextMenuLst.Name = "contextMenuLst";
         this.contextMenuLst.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
         this.contextMenuLst.Size = new System.Drawing.Size(160, 136);
         this.contextMenuLst.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuLst_Opening);
         // 
         // newToolStripMenuItem
         // 
         this.newToolStripMenuItem.Name = "newToolStripMenuItem";
         this.newToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
         this.newToolStripMenuItem.Text = "New";
         this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
         // 
         // editToolStripMenuItem
         // 
         this.editToolStripMenuItem.Name = "editToolStripMenuItem";
         this.editToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
         this.editToolStripMenuItem.Text = "Edit";
         this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
         // 
         // deleteToolStripMenuItem
         // 
         this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
         this.deleteToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
         this.deleteToolStripMenuItem.Text = "Delete";
         this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
         // 
         // openFullscreenToolStripMenuItem
         // 
         this.openFullscreenToolStripMenuItem.Name = "openFullscreenToolStripMenuItem";
         this.openFullscreenToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
         this.openFullscreenToolStripMenuItem.Text = "Open Fullscreen";
         this.openFullscreenToolStripMenuItem.Click += new System.EventHandler(this.openFullscreenToolStripMenuItem_Click);
         // 
         // screensToolStripMenuItem
         // 
         this.screensToolStripMenuItem.Name = "screensToolStripMenuItem";
         this.screensToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
         this.screensToolStripMenuItem.Text = "Open Desktop";
         this.screensToolStripMenuItem.MouseEnter += new System.EventHandler(this.screensToolStripMenuItem_MouseEnter);
         // 
         // exportToolStripMenuItem1
         // 
         this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
         this.exportToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
         this.exportToolStripMenuItem1.Text = "Export";
         this.exportToolStripMenuItem1.Click += new System.EventHandler(this.exportToolStripMenuItem1_Click);
         // 
         // iconList
         // 
         this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconList.ImageStream")));
         this.iconList.TransparentColor = System.Drawing.Color.Transparent;
         this.iconList.Images.SetKeyName(0, "Server.ico");
         this.iconList.Images.SetKeyName(1, "FolderClosed.ico");
         this.iconList.Images.SetKeyName(2, "FolderOpen.ico");
         // 
         // menuMain
         // 
         this.menuMain.BackColor = System.Drawing.SystemColors.Control;
         this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
         this.menuMain.Location = new System.Drawing.Point(0, 0);
         this.menuMain.Name = "menuMain";
         this.menuMain.Size = new System.Drawing.Size(284, 24);
         this.menuMain.TabIndex = 4;
         this.menuMain.Text = "Main Menu";
         // 
         // fileToolStripMenuItem
         // 
         this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.toolStripMenuItem2,
            this.dockToTaskbarToolStripMenuItem,
            this.closeToolStripMenuItem});
         this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
         this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
         this.fileToolStripMenuItem.Text = "&File";
         // 
         // newToolStripMenuItem1
         // 
         this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
         this.newToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
         this.newToolStripMenuItem1.Text = "New";
         this.newToolStripMenuItem1.Click += new System.EventHandler(this.newToolStripMenuItem1_Click);
         // 
         // toolStripMenuItem1
         // 
         this.toolStripMenuItem1.Name = "toolStripMenuItem1";
         this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 6);
         // 
         // exportToolStripMenuItem
         // 
         this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
         this.exportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
         this.exportToolStripMenuItem.Text = "Export";
         this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
         // 
         // importToolStripMenuItem
         // 
         this.importToolStripMenuItem.Name = "importToolStripMenuItem";
         this.importToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
         this.importToolStripMenuItem.Text = "Import";
         this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
         // 
         // backupToolStripMenuItem
         // 
         this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
         this.backupToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
         this.backupToolStripMenuItem.Text = "Backup / Restore";
         this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
         // 
         // toolStripMenuItem2
         // 
         this.toolStripMenuItem2.Name = "toolStripMenuItem2";
         this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 6);
         // 
         // dockToTaskbarToolStripMenuItem
         // 
         this.dockToTaskbarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dockLeft,
            this.dockRight});
         this.dockToTaskbarToolStripMenuItem.Name = "dockToTaskbarToolStripMenuItem";
         this.dockToTaskbarToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
         this.dockToTaskbarToolStripMenuItem.Text = "Dock to Taskbar";
         // 
         // dockLeft
         // 
         this.dockLeft.CheckOnClick = true;
         this.dockLeft.Name = "dockLeft";
         this.dockLeft.Size = new System.Drawing.Size(152, 22);
         this.dockLeft.Text = "Left";
         this.dockLeft.Click += new System.EventHandler(this.dockLeft_Click);
         // 
         // dockRight
         // 
         this.dockRight.CheckOnClick = true;
         this.dockRight.Name = "dockRight";
         this.dockRight.Size = new System.Drawing.Size(152, 22);
         this.dockRight.Text = "Right";
         this.dockRight.Click += new System.EventHandler(this.dockRight_Click);
         // 
         // closeToolStripMenuItem
         // 
         this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
         this.closeToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
         this.closeToolStripMenuItem.Text = "&Close";
         this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
         // 
         // aboutToolStripMenuItem
         // 
         this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
         this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
         this.aboutToolStripMenuItem.Text = "&About";
         this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
         // 
         // txtQuickConnect
         // 
         this.txtQuickConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.txtQuickConnect.BackColor = System.Drawing.SystemColors.Control;
         this.txtQuickConnect.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.txtQuickConnect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtQuickConnect.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
         this.txtQuickConnect.Location = new System.Drawing.Point(0, 334);
         this.txtQuickConnect.Margin = new System.Windows.Forms.Padding(0);
         this.txtQuickConnect.Name = "txtQuickConnect";
         this.txtQuickConnect.ShortcutsEnabled = false;
         this.txtQuickConnect.Size = new System.Drawing.Size(260, 15);
         this.txtQuickConnect.TabIndex = 6;
         this.txtQuickConnect.Text = "Enter server for quick connect";
         this.txtQuickConnect.WordWrap = false;
         this.txtQuickConnect.Enter += new System.EventHandler(this.txtQuickConnect_Enter);
         this.txtQuickConnect.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQuickConnect_KeyUp);
         // 
         // btnQuickConnect
         // 
         this.btnQuickConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnQuickConnect.Location = new System.Drawing.Point(262, 330);
         this.btnQuickConnect.Name = "btnQuickConnect";
         this.btnQuickConnect.Size = new System.Drawing.Size(22, 22);
         this.btnQuickConnect.TabIndex = 7;
         this.btnQuickConnect.Text = ">";
         this.btnQuickConnect.UseVisualStyleBackColor = true;
         this.btnQuickConnect.Click += new System.EventHandler(this.btnQuickConnect_Click);
         // 
         // frmMain
         // 
         this.ClientSize = new System.Drawing.Size(284, 355);
         this.Controls.Add(this.btnQuickConnect);
         this.Controls.Add(this.txtQuickConnect);
         this.Controls.Add(this.panel2);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MainMenuStrip = this.menuMain;
         this.Name = "frmMain";
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.Text = "R-Tree Gold";
         this.Activated += new System.EventHandler(this.frmMain_Activated);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
         this.Load += new System.EventHandler(this.frmMain_Load);
         this.Shown += new System.EventHandler(this.frmMain_Shown);
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         this.contextMenuLst.ResumeLayout(false);
         this.menuMain.ResumeLayout(false);
         this.menuMain.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
