/*
 * Registers the only device type this factory knows, giving it the scan handler and command
 * manager.
 */
using Zallevia.Scan.CIX.Devices;

namespace Zallevia.Scan.CIX
{
    internal class DeviceTypeFactory : Scan.DeviceTypeFactory
    {
        public DeviceTypeFactory(IScanHandler scanHandler, ICommandManager commandManager)
        {
            RegisterDeviceType(new DeviceCPX_FB13(scanHandler, commandManager));
        }
    }
}
