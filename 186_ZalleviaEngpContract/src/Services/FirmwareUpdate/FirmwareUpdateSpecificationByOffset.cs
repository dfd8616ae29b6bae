using System;

namespace Zallevia.Engp.Contract.Services.FirmwareUpdate
{
	/// <summary>
	///     Specifies what firmware image shall be updated on which target device.
	/// </summary>
	[Serializable]
	public struct FirmwareUpdateSpecificationByOffset
	{
		/// <summary>
		///     The logic address the <see cref="IFirmwareUpdateService" /> shall update the firmware on.
		///     For APs: The first port's LogicAddress.
		///     For Auxiliaries: The first subslot port's LogicAddress.
		/// </summary>
		public ushort LogicAddress { get; set; }

		/// <summary>
		///     The offset within the zalleviaFirmwarePackage that shall be updated on the device with the <see cref="LogicAddress" />.
		/// </summary>
		public uint FFWPOffset { get; set; }
	}
}
