/*
 * Answers device-capability queries by passing the parent device's identification, the type and
 * the id to Management.Supports.
 */
using _3S.CoDeSys.DeviceObject;
using Zallevia.CoDeSys.Management;

namespace Zallevia.CECC
{
	public class DeviceCapability : IDeviceCapability
	{
		#region IDeviceCapability Members

		public DeviceSupport Supports(IDeviceDescription parentDevice, int type, string id)
		{
			return Management.Supports(parentDevice.DeviceIdentification, type, id);
		}

		#endregion
	}
}
