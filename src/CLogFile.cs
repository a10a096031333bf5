/*
 * Writes an HTML log to one file, reopening it in append mode for each entry and closing it right
 * after, so no handle stays open between calls. The constructor creates or empties the file and
 * writes the opening tags. LogLn adds a running line number and a br tag, while Log writes text as
 * given. TurnOff silences all four writers until TurnOn is called.
 */
namespace LorbeRio
{
  using System;
  using System.IO;

  public class CLogFile : IDisposable
  {
    private FileStream fs;
    private string filename = "";
    private bool doLog = true;
    private int line;

    /// <summary>
    /// FileMode.Create empties any existing file of that name, so each new instance starts a fresh
    /// log.
    /// </summary>
    public CLogFile(string _filename, string _title)
    {
      this.filename = _filename;
      this.fs = new FileStream(this.filename, FileMode.Create);
      this.fs.Close();
      this.fs = new FileStream(this.filename, FileMode.Append);
      StreamWriter sw = new StreamWriter(this.fs);
      sw.WriteLine("<html><title>{0}</title><body><font face=\"Verdana\">", _title);
      sw.Close();
    }

    public void Log(string _format, params string[] _args)
    {
      if (this.doLog)
      {
        this.fs = new FileStream(this.filename, FileMode.Append);
        StreamWriter sw = new StreamWriter(this.fs);
        sw.WriteLine(_format, _args);
        sw.Close();
      }
    }

    public void LogLn(string _format, params string[] _args)
    {
      if (this.doLog)
      {
        this.fs = new FileStream(this.filename, FileMode.Append);
        StreamWriter sw = new StreamWriter(this.fs);
        // Incremented before writing, so the first numbered entry reads "1: "; calls made while
        // logging is turned off do not advance the count.
        this.line++;
        sw.WriteLine(this.line.ToString() + ": " + _format + "<br>", _args);
        sw.Close();
      }
    }

    public void Log(string _text)
    {
      if (this.doLog)
      {
        this.fs = new FileStream(this.filename, FileMode.Append);
        StreamWriter sw = new StreamWriter(this.fs);
        sw.WriteLine(_text);
        sw.Close();
      }
    }

    /// <summary>
    /// Braces in _text are written literally, because no format arguments are passed.
    /// </summary>
    public void LogLn(string _text)
    {
      if (this.doLog)
      {
        this.fs = new FileStream(this.filename, FileMode.Append);
        StreamWriter sw = new StreamWriter(this.fs);
        this.line++;
        sw.WriteLine(this.line.ToString() + ": " + _text + "<br>");
        sw.Close();
      }
    }

    public void TurnOn()
    {
      this.doLog = true;
    }

    public void TurnOff()
    {
      this.doLog = false;
    }

    public void Dispose()
    {
      if (this.fs != null)
      {
        try
        {
          this.fs.Close();
        }
        catch (Exception) { ;}
      }
    }

  }
}
