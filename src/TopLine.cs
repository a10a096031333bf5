// The one-pixel strip at the top of a desktop-mode session; hovering it brings up the top bar.

namespace LorbeRio
{
  using System.Windows.Forms;

  public class TopLine : Control
  {
  }
}
