/*
 * Adds device type, module codes and two forms of serial number to the device version data;
 * GetCPXDeviceInformation and Profinet Connect hand it out.
 */
using Zallevia.FirmwareInterfaces.CPX;

namespace Zallevia.FirmwareInterfaces
{
  public interface ICPXDeviceInformation : IDeviceVersion
  {
    string DeviceType { get; }

    bool IsModuleCodeSupported { get; }

    uint ModuleCode { get; }

    uint SubModuleCode { get; }

    string SerialNumber { get; }

    string DisplaySerialNumber { get; }
  }
}
