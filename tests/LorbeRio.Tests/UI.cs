/*
 * Helpers that let the tests work the program's forms from the test thread. Private fields,
 * properties and methods are reached by reflection with the All flags, and Pump runs the message
 * loop until a condition holds or a timeout passes. A modal dialog blocks the click that opens it,
 * so OnModal starts a WinForms timer beforehand. Its tick, running inside the dialog's own message
 * loop, finds the new modal form and acts on it; Answer and ChooseFile build on this. Server gives
 * sessions a local endpoint whose connections a test can count and drop.
 */
namespace LorbeRio.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Net;
  using System.Net.Sockets;
  using System.Reflection;
  using System.Threading;
  using System.Windows.Forms;

  // Drives the program's own forms from a test: private members, the message loop, modal answers.
  static class UI
  {
    /// <summary>
    /// Matches members of any visibility, whether instance or static.
    /// </summary>
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    // A fresh working directory, as the program reads and writes its files there
    public static string NewWorkDir()
    {
      // A new GUID in the name gives each test its own empty directory.
      string dir = Path.Combine(Path.GetTempPath(), "lorberio-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      // The program's files, such as Connections.dat and log.htm, are opened by relative path, so
      // they land in this directory.
      Environment.CurrentDirectory = dir;
      // Installs a WinForms synchronization context on the test thread if it lacks one, so work
      // posted to that context runs when Pump processes messages.
      if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
      {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
      }
      return dir;
    }

    public static frmMain Start()
    {
      frmMain main = new frmMain();
      bool shown = false;
      // Start returns only after Shown has fired, which means the window has finished appearing.
      main.Shown += delegate { shown = true; };
      main.Show();
      Pump(() => shown);
      return main;
    }

    public static object Get(object o, string name)
    {
      // Walks up the base types because GetField and GetProperty do not return private members
      // declared on a base class.
      for (Type t = o.GetType(); t != null; t = t.BaseType)
      {
        FieldInfo f = t.GetField(name, All);
        // A field is preferred over a property with the same name.
        if (f != null) return f.GetValue(o);
        PropertyInfo p = t.GetProperty(name, All);
        if (p != null) return p.GetValue(o);
      }
      throw new MissingMemberException(o.GetType().Name, name);
    }

    public static void Set(object o, string name, object value)
    {
      // Unlike Get, this looks only at the runtime type and does not walk base types.
      o.GetType().GetField(name, All).SetValue(o, value);
    }

    public static object Call(object o, string name, params object[] args)
    {
      try
      {
        // GetMethod throws AmbiguousMatchException when a name is overloaded, so only names with a
        // single method can be called this way.
        return o.GetType().GetMethod(name, All).Invoke(o, args);
      }
      catch (TargetInvocationException e)
      {
        // Rethrows the handler's own exception so that a test sees it instead of the reflection
        // wrapper; the throw resets its stack trace.
        throw e.InnerException;
      }
    }

    public static bool Pump(Func<bool> until, int timeout = 15000)
    {
      Stopwatch sw = Stopwatch.StartNew();
      // Each round checks the condition, then runs DoEvents and sleeps 10 ms, until the 15-second
      // default has passed.
      while (!until() && sw.ElapsedMilliseconds < timeout)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      // Returns the final state so callers can assert that the condition was reached in time.
      return until();
    }

    // Acts once on the next modal window that opens, e.g. a dialog shown by a handler under test
    public static void OnModal(Action<Form> act)
    {
      // Forms already open are excluded, so the callback only acts on a window that opens after
      // this call.
      HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 50;
      timer.Tick += delegate
      {
        // Takes the newest visible modal form; the tick can run while ShowDialog blocks because
        // the timer belongs to this thread's message loop.
        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !before.Contains(x));
        if (f != null)
        {
          // Stopping before acting makes the callback run once, even if it opens another modal
          // form itself.
          timer.Stop();
          timer.Dispose();
          act(f);
        }
      };
      timer.Start();
    }

    public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
    {
      foreach (Control c in parent.Controls)
      {
        // Depth-first: a control is tested before its children, and the first match wins.
        T hit = c as T;
        if (hit != null && match(hit)) return hit;
        hit = Find(c, match);
        if (hit != null) return hit;
      }
      return null;
    }

    public static void Click(Form f, string text)
    {
      // Removes ampersands before comparing, so a caption such as &Save matches Save; if no button
      // matches, Find returns null and the call throws.
      Find<Button>(f, b => b.Text.Replace("&", "") == text).PerformClick();
    }

    // Answers the next message box with a button and hands on its text
    public static void Answer(string button, Action<string> text = null)
    {
      OnModal(delegate (Form box)
      {
        // The text is read from the box's msgbox_text member before the button closes it.
        if (text != null) text((string)Get(box, "msgbox_text"));
        Click(box, button);
      });
    }

    // Answers the next file dialog with a path
    public static void ChooseFile(string path)
    {
      OnModal(delegate (Form dialog)
      {
        // Picks the dialog's editable file-name box by its exact ComboBox type and DropDown style,
        // then presses whichever of Save or Open the dialog shows.
        Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        Find<Button>(dialog, b => b.Text == "Save" || b.Text == "Open").PerformClick();
      });
    }

    // Fills the settings dialog's boxes by their names
    public static void Fill(Form settings, string folder, string name, string server, string resolution, string width = null, string height = null)
    {
      ((TextBox)Get(settings, "txtFolder")).Text = folder;
      ((TextBox)Get(settings, "txtName")).Text = name;
      ((TextBox)Get(settings, "txtServerName")).Text = server;
      ComboBox cbo = (ComboBox)Get(settings, "cboResolution");
      // Selects the resolution item by its text; First throws if no item has that text.
      cbo.SelectedItem = cbo.Items.Cast<CDevMode>().First(m => m.ToString() == resolution);
      // Null leaves a box untouched, while an empty string clears it.
      if (width != null) ((TextBox)Get(settings, "txtWidth")).Text = width;
      if (height != null) ((TextBox)Get(settings, "txtHeight")).Text = height;
    }

    public static CConnection Connection(string folder, string name, string server)
    {
      CConnection con = new CConnection();
      con.Folder = folder;
      con.Name = name;
      con.ServerName = server;
      // Every test connection gets an empty password, true colour and an 800 by 600 resolution.
      con.Password = "";
      con.ColorDepth = CConnection.Colors.TrueColor;
      con.Resolution = new CDevMode() { Width = 800, Height = 600 };
      return con;
    }

    public static List<CConnection> Connections(frmMain main)
    {
      return (List<CConnection>)Get(main, "connectionList");
    }

    // Adds connections to a folder and shows them in the tree, as a user would find them
    public static void Add(frmMain main, string folder, params string[] names)
    {
      // Each server name is the connection name plus .example, for example alpha.example.
      foreach (string name in names) Connections(main).Add(Connection(folder, name, name + ".example"));
      // Rebuilds the tree, passing the folder that was just filled.
      Call(main, "populateTree", folder);
    }

    public static void Save(frmMain main)
    {
      // Saves with the window's own password field as the key.
      Call(main, "SaveConnections", Get(main, "password"));
    }

    public static void Select(frmMain main, string folder, string name = null)
    {
      TreeView tree = (TreeView)Get(main, "trvConnections");
      // Only top-level nodes are searched for the folder, and First throws if it is absent.
      TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == folder);
      tree.SelectedNode = name == null ? node : node.Nodes.Cast<TreeNode>().First(n => n.Text == name);
    }

    public static T Open<T>() where T : Form
    {
      // Takes the most recently opened form of the type, or null if none is open.
      return Application.OpenForms.OfType<T>().LastOrDefault();
    }
  }

  // A server on this machine that accepts sessions and drops them all when disposed
  class Server : IDisposable
  {
    /// <summary>
    /// Port 0 lets the system choose a free loopback port, which Port then reports.
    /// </summary>
    private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    private List<TcpClient> clients = new List<TcpClient>();

    public Server()
    {
      listener.Start();
      Thread accept = new Thread(delegate ()
      {
        try
        {
          while (true)
          {
            // Stop makes AcceptTcpClient throw a SocketException, which ends this loop.
            TcpClient client = listener.AcceptTcpClient();
            // The lock is needed because Accepted and Dispose read the list from the test thread.
            lock (clients) clients.Add(client);
          }
        }
        catch (SocketException)
        {
        }
      });
      // A background thread does not keep the test process alive.
      accept.IsBackground = true;
      accept.Start();
    }

    public int Port
    {
      get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public string Address
    {
      get { return "127.0.0.1:" + Port; }
    }

    public int Accepted
    {
      get { lock (clients) return clients.Count; }
    }

    public void Dispose()
    {
      // The listener is stopped first so that no new client is added while the existing ones are
      // closed.
      listener.Stop();
      lock (clients) foreach (TcpClient client in clients) client.Close();
    }
  }
}
