// The resolution list of the settings window, read from the display modes.

namespace LorbeRio
{
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Builds the whole list once, in the constructor: Custom first, then each distinct size the
  /// display reports, then Desktop and Fullscreen.
  /// </summary>
  public class CDevModes
  {
    /// <summary>
    /// Passed by reference to EnumDisplaySettings, which fills it in; only dmSize, dmPelsWidth and
    /// dmPelsHeight are used here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DEVMODE
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
      public string dmDeviceName;
      public short dmSpecVersion;
      public short dmDriverVersion;
      public short dmSize;
      public short dmDriverExtra;
      public int dmFields;
      public int dmPositionX;
      public int dmPositionY;
      public int dmDisplayOrientation;
      public int dmDisplayFixedOutput;
      public short dmColor;
      public short dmDuplex;
      public short dmYResolution;
      public short dmTTOption;
      public short dmCollate;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
      public string dmFormName;
      public short dmLogPixels;
      public int dmBitsPerPel;
      public int dmPelsWidth;
      public int dmPelsHeight;
      public int dmDisplayFlags;
      public int dmDisplayFrequency;
      public int dmICMMethod;
      public int dmICMIntent;
      public int dmMediaType;
      public int dmDitherType;
      public int dmReserved1;
      public int dmReserved2;
      public int dmPanningWidth;
      public int dmPanningHeight;
    }

    [DllImport("User32.dll")]
    private static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

    private List<CDevMode> modes = new List<CDevMode>();

    public CDevModes()
    {
      // The entry where the size is typed or measured by hand
      modes.Add(new CDevMode() { Name = "Custom" });
      DEVMODE dm = new DEVMODE();
      // EnumDisplaySettings reads dmSize to learn the structure's size, so it must be set before
      // the first call.
      dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
      // Mode numbers count up from 0 and the loop ends at the first number for which the call
      // returns false; a null device name means the current display.
      for (int i = 0; EnumDisplaySettings(null, i, ref dm); i++)
      {
        CDevMode mode = new CDevMode() { Width = dm.dmPelsWidth, Height = dm.dmPelsHeight };
        // Modes that differ only in colour depth or refresh rate have the same size, so 1920x1080
        // at 60 Hz and at 75 Hz add one entry, not two.
        if (!modes.Contains(mode))
        {
          modes.Add(mode);
        }
      }
      // With n distinct sizes the list ends up holding n + 3 entries.
      modes.Add(new CDevMode() { Name = "Desktop" });
      modes.Add(new CDevMode() { Name = "Fullscreen" });
    }

    public List<CDevMode> Modes
    {
      get { return modes; }
    }
  }
}
