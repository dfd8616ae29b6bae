/*
 * Adapts the shared Profinet firmware classes to the CPX-FB33 device; only the manager differs
 * from its base, by binding an FB33-typed native wrapper and reporting "CPX-FB33" as its device
 * type.
 */
namespace Zallevia.Firmware.CPX_FB33 {
	public class FirmwareFileManager : global::Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
	{
		public FirmwareFileManager()
		{
		}
	}
	public class FirmwareManager : global::Zallevia.Firmware.CPX.Devices.Profinet.FirmwareManager
	{
		/// <summary>
		/// Each construction creates a new wrapper set to the FB33 device type and hands it to the
		/// base manager.
		/// </summary>
		public FirmwareManager()
			: base(new global::Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers.CPXProfinetFirmwareWrapper(global::Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers.CPXProfinetFirmwareWrapper.ProfinetDeviceType.FB33))
		{
		}

		public override string DeviceType
		{
			get
			{
				return "CPX-FB33";
			}
		}
	}
	public class FirmwareVar : global::Zallevia.Firmware.CPX.Devices.Profinet.FirmwareVar
	{
		public FirmwareVar()
		{
		}
	}
}
