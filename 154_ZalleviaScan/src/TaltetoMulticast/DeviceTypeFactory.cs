/*
 * Registers the three device types shown, each built with the same scan handler and command
 * manager that the caller passes in.
 */
using Zallevia.Scan.TaltetoMulticast.Devices;

namespace Zallevia.Scan.TaltetoMulticast
{
  internal class DeviceTypeFactory : Scan.DeviceTypeFactory
  {
    public DeviceTypeFactory(IScanHandler scanHandler, ICommandManager commandManager)
    {
      RegisterDeviceType(new DeviceCECX_X_M1(scanHandler, commandManager));
      RegisterDeviceType(new DeviceCECX_X_C1(scanHandler, commandManager));
      RegisterDeviceType(new DeviceCMXR_C2(scanHandler, commandManager));
    }
  }
}
