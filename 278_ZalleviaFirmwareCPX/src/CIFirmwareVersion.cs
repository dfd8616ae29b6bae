/*
 * Holds the version fields that GetFirmwareVersion parses from a DV answer. The five-argument
 * constructor sets all of them, and the internal setters let only this assembly change them later.
 */
namespace Zallevia.Firmware.CPX
{
  using Zallevia.FirmwareInterfaces.CPX;

  public class CIFirmwareVersion : IDeviceVersion
  {
    public CIFirmwareVersion()
    {
    }

    public CIFirmwareVersion(string protocolName, string protocolVersion, string swRevision, int hwRevision,
      string osVersion)
    {
      ProtocolName = protocolName;
      ProtocolVersion = protocolVersion;
      SWRevision = swRevision;
      HWRevision = hwRevision;
      OSVersion = osVersion;
    }

    public string ProtocolVersion { get; internal set; }
    public string SWRevision { get; internal set; }
    public int HWRevision { get; internal set; }
    public string OSVersion { get; internal set; }

    #region IDeviceVersion Members

    public string ProtocolName { get; internal set; }

    #endregion
  }
}
