
/*
 * Registers three SBOx device types with the base factory, in the order M, Q, C, all sharing one
 * scan handler and command manager.
 */
namespace Zallevia.Scan.SBOxMulticast
{
    class DeviceTypeFactory : Zallevia.Scan.DeviceTypeFactory
    {
        public DeviceTypeFactory(IScanHandler scanHandler, ICommandManager commandManager)
        {
            RegisterDeviceType(new SBO_M(scanHandler, commandManager));
			RegisterDeviceType(new SBO_Q(scanHandler, commandManager));
            RegisterDeviceType(new SBO_C(scanHandler, commandManager));
		}
	}
}
