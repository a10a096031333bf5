// One entry of the resolution list: a size, or a named entry that carries no size.

namespace LorbeRio
{
  using System;

  [Serializable]
  public class CDevMode
  {
    private string name;
    private int width;
    private int height;

    public string Name
    {
      get { return name; }
      set { name = value; }
    }
    public int Width
    {
      get { return width; }
      set { width = value; }
    }
    public int Height
    {
      get { return height; }
      set { height = value; }
    }

    /// <summary>
    /// A named entry shows its name and any other shows its size; for example, width 1920 and
    /// height 1080 give "1920 x 1080".
    /// </summary>
    public override string ToString()
    {
      if (!string.IsNullOrEmpty(name))
      {
        return name;
      }
      return string.Format("{0} x {1}", width, height);
    }

    public override bool Equals(object obj)
    {
      CDevMode mode = obj as CDevMode;
      // A null name counts the same as an empty one, so two entries match when their names and
      // both sizes agree; CDevModes relies on this through List.Contains.
      return mode != null && (mode.name ?? "") == (name ?? "") && mode.width == width && mode.height == height;
    }

    public override int GetHashCode()
    {
      // Null hashes like an empty name, so entries that Equals calls equal get the same hash.
      return (name ?? "").GetHashCode() ^ (width << 16) ^ height;
    }
  }
}
