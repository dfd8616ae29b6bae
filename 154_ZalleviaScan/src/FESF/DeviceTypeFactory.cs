
/*
 * Registers the single DeviceCPX_E_PB device type, giving it the scan handler and command manager
 * this factory is built with.
 */
namespace Zallevia.Scan.FESF
{
	internal class DeviceTypeFactory : Zallevia.Scan.DeviceTypeFactory
	{
        public DeviceTypeFactory(IScanHandler scanHandler, ICommandManager commandManager)
		{
            RegisterDeviceType(new DeviceCPX_E_PB(scanHandler, commandManager));
		}
	}
}
