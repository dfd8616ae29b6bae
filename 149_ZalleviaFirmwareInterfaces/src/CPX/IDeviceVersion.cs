/*
 * Read-only version data that a device reports: protocol name and version, software and OS
 * revisions, and an integer hardware revision.
 */
namespace Zallevia.FirmwareInterfaces.CPX
{
  public interface IDeviceVersion
  {
    string ProtocolVersion { get; }

    string SWRevision { get; }

    int HWRevision { get; }

    string OSVersion { get; }

    string ProtocolName { get; }
  }
}
