// Stand-in for the interop types of Windows' remote-desktop control (MSTSCLib).
// Only the members that the program calls are here.

namespace MSTSCLib
{
  public enum AutoReconnectContinueState
  {
    autoReconnectContinueAutomatic = 0,
    autoReconnectContinueStop = 1
  }

  public interface IMsRdpClientNonScriptable5
  {
    bool UseMultimon { get; set; }
  }

  public class AdvancedSettings
  {
    public int RDPPort { get; set; }
    public string ClearTextPassword { get; set; }
    public bool RedirectPrinters { get; set; }
    public bool RedirectDrives { get; set; }
    public bool RedirectClipboard { get; set; }
    public bool DisplayConnectionBar { get; set; }
    public bool SmartSizing { get; set; }
    public bool EnableCredSspSupport { get; set; }
    public int ContainerHandledFullScreen { get; set; }
  }

  public class SecuredSettings
  {
    public string StartProgram { get; set; }
    public string WorkDir { get; set; }
    public int KeyboardHookMode { get; set; }
  }

  public class TransportSettings
  {
    // The stand-in takes the gateway settings as given
    public int GatewayIsSupported { get { return 1; } }
    public string GatewayHostname { get; set; }
    public uint GatewayUsageMethod { get; set; }
    public uint GatewayCredsSource { get; set; }
    public uint GatewayProfileUsageMethod { get; set; }
  }
}
