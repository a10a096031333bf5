/*
 * Holds the settings of a single connection as plain fields behind get/set properties, with no
 * validation or logic of its own. Because it is marked Serializable, it can be written out
 * together with the CSetup that keeps these objects in its ConnectionList, so every field travels
 * with it. Fields without an initializer start at the language defaults: null strings, false, zero
 * numbers and an empty Point.
 */
namespace LorbeRio
{
  using System;
  using System.Drawing;

  [Serializable]
  public class CConnection
  {
    /// <summary>
    /// Each member's number is a bits-per-pixel count, not a sequence index, so casting 24 to
    /// Colors gives TrueColor; declaring 32 before 24 has no effect on the values.
    /// </summary>
    public enum Colors : int
    {
      Color256 = 8,
      HighColor15 = 15,
      HighColor16 = 16,
      HighestQuality = 32,
      TrueColor = 24
    }

    private bool autoConnect = false;
    /// <summary>
    /// A new instance has colorDepth 0, which matches none of the Colors members until a value is
    /// assigned.
    /// </summary>
    private CConnection.Colors colorDepth;
    private string domainName;
    private string folder;
    private bool desktop;
    private bool fullscreen;
    private int id;
    private string name;
    private string password;
    private Point position;
    private bool redirectClipboard;
    private bool redirectDiskDrives;
    private bool redirectPrinters;
    /// <summary>
    /// Stays null until assigned, so callers reading Resolution must handle a null value.
    /// </summary>
    private CDevMode resolution;
    private bool savePassword;
    private string serverName;
    private string userName;
    private int selectedDevMode = 0;
    private int keyboardHookMode;
    private bool useMultimon;
    private bool useGateway;
    private string gatewayHostname;
    /// <summary>
    /// The three gateway numbers are unsigned and start at 0; this class only stores them, so any
    /// meaning they carry comes from the code that reads them.
    /// </summary>
    private uint gatewayUsageMethod;
    private uint gatewayCredsSource;
    private uint gatewayProfileUsageMethod;

    public bool AutoConnect
    {
      get { return autoConnect; }
      set { autoConnect = value; }
    }
    public CConnection.Colors ColorDepth
    {
      get { return colorDepth; }
      set { colorDepth = value; }
    }
    public string DomainName
    {
      get { return domainName; }
      set { domainName = value; }
    }
    public string Folder
    {
      get { return folder; }
      set { folder = value; }
    }
    public bool Desktop
    {
      get { return desktop; }
      set { desktop = value; }
    }
    public bool Fullscreen
    {
      get { return fullscreen; }
      set { fullscreen = value; }
    }
    public int Id
    {
      get { return id; }
      set { id = value; }
    }
    public string Name
    {
      get { return name; }
      set { name = value; }
    }
    public string Password
    {
      get { return password; }
      set { password = value; }
    }
    /// <summary>
    /// Point is a value type, so the getter returns a copy; changing X or Y on that copy leaves the
    /// stored position unchanged, and a whole new Point must be assigned through the setter.
    /// </summary>
    public Point Position
    {
      get { return position; }
      set { position = value; }
    }
    public bool RedirectClipboard
    {
      get { return redirectClipboard; }
      set { redirectClipboard = value; }
    }
    public bool RedirectDiskDrives
    {
      get { return redirectDiskDrives; }
      set { redirectDiskDrives = value; }
    }
    public bool RedirectPrinters
    {
      get { return redirectPrinters; }
      set { redirectPrinters = value; }
    }
    public CDevMode Resolution
    {
      get { return resolution; }
      set { resolution = value; }
    }
    public bool SavePassword
    {
      get { return savePassword; }
      set { savePassword = value; }
    }
    public string ServerName
    {
      get { return serverName; }
      set { serverName = value; }
    }
    public string UserName
    {
      get { return userName; }
      set { userName = value; }
    }
    public int SelectedDevMode
    {
      get { return selectedDevMode; }
      set { selectedDevMode = value; }
    }
    public int KeyboardHookMode
    {
      get { return keyboardHookMode; }
      set { keyboardHookMode = value; }
    }
    public bool UseMultimon
    {
      get { return useMultimon; }
      set { useMultimon = value; }
    }
    public bool UseGateway
    {
      get { return useGateway; }
      set { useGateway = value; }
    }
    public string GatewayHostname
    {
      get { return gatewayHostname; }
      set { gatewayHostname = value; }
    }
    public uint GatewayUsageMethod
    {
      get { return gatewayUsageMethod; }
      set { gatewayUsageMethod = value; }
    }
    public uint GatewayCredsSource
    {
      get { return gatewayCredsSource; }
      set { gatewayCredsSource = value; }
    }
    public uint GatewayProfileUsageMethod
    {
      get { return gatewayProfileUsageMethod; }
      set { gatewayProfileUsageMethod = value; }
    }
  }
}
