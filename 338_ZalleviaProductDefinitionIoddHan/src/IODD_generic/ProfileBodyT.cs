/*
 * Pairs the required device identity with the device function.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProfileBodyT
	{
		public ProfileBodyT() { }

		/// <remarks/>
		public ProfileBodyT(
			DeviceIdentityT deviceIdentity,
			DeviceFunctionT deviceFunction)
		{
			// The constructor stores both arguments without checks, whereas the setters throw
			// ArgumentNullException on null. The parameterless constructor leaves both null until
			// they are set.
			this.deviceIdentity = deviceIdentity;
			this.deviceFunction = deviceFunction;
		}

		//minOccurs 1, maxOccurs 1
		private DeviceIdentityT deviceIdentity;

		//minOccurs 1, maxOccurs 1
		private DeviceFunctionT deviceFunction;

		/// <remarks/>
		public DeviceIdentityT DeviceIdentity {
			get => deviceIdentity;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("DeviceIdentity");
				}
				deviceIdentity = value;
			}
		}

		/// <remarks/>
		public DeviceFunctionT DeviceFunction {
			get => deviceFunction;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("DeviceFunction");
				}
				deviceFunction = value;
			}
		}
	}
}
