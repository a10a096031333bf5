namespace LorbeRio.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Threading;
  using System.Windows.Forms;

  // Drives the program's own forms from a test: private members, the message loop, modal answers.
  static class UI
  {
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    // A fresh working directory, as the program reads and writes its files there
    public static string NewWorkDir()
    {
      string dir = Path.Combine(Path.GetTempPath(), "lorberio-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      Environment.CurrentDirectory = dir;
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
      main.Shown += delegate { shown = true; };
      main.Show();
      Pump(() => shown);
      return main;
    }

    public static object Get(object o, string name)
    {
      for (Type t = o.GetType(); t != null; t = t.BaseType)
      {
        FieldInfo f = t.GetField(name, All);
        if (f != null) return f.GetValue(o);
        PropertyInfo p = t.GetProperty(name, All);
        if (p != null) return p.GetValue(o);
      }
      throw new MissingMemberException(o.GetType().Name, name);
    }

    public static void Set(object o, string name, object value)
    {
      o.GetType().GetField(name, All).SetValue(o, value);
    }

    public static object Call(object o, string name, params object[] args)
    {
      try
      {
        return o.GetType().GetMethod(name, All).Invoke(o, args);
      }
      catch (TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public static bool Pump(Func<bool> until, int timeout = 15000)
    {
      Stopwatch sw = Stopwatch.StartNew();
      while (!until() && sw.ElapsedMilliseconds < timeout)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      return until();
    }

    // Acts once on the next modal window that opens, e.g. a dialog shown by a handler under test
    public static void OnModal(Action<Form> act)
    {
      HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 50;
      timer.Tick += delegate
      {
        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !before.Contains(x));
        if (f != null)
        {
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
        T hit = c as T;
        if (hit != null && match(hit)) return hit;
        hit = Find(c, match);
        if (hit != null) return hit;
      }
      return null;
    }

    public static void Click(Form f, string text)
    {
      Find<Button>(f, b => b.Text.Replace("&", "") == text).PerformClick();
    }

    public static CConnection Connection(string folder, string name, string server)
    {
      CConnection con = new CConnection();
      con.Folder = folder;
      con.Name = name;
      con.ServerName = server;
      con.Password = "";
      con.ColorDepth = CConnection.Colors.TrueColor;
      con.Resolution = new CDevMode() { Width = 800, Height = 600 };
      return con;
    }

    public static List<CConnection> Connections(frmMain main)
    {
      return (List<CConnection>)Get(main, "connectionList");
    }
  }
}
