/*
 * Immutable value holding a device type, id and version. GetAllowedDevices produces these values,
 * and UpdateDevice passes their fields to the update command.
 */
using _3S.CoDeSys.Core.Device;

namespace Zallevia.DeviceEditorCPX
{
  public struct DeviceIdentification : IDeviceIdentification
  {
    public DeviceIdentification(int type, string id, string version)
    {
      Type = type;
      Id = id;
      Version = version;
    }
    public int Type { get; }

    public string Id { get; }

    public string Version { get; }
  }
}
