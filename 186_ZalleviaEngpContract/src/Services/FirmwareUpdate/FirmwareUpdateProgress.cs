using System;

namespace Zallevia.Engp.Contract.Services.FirmwareUpdate
{
	/// <summary>
	///     Progress value type that is given to update progress consumers while performing a firmware update.
	/// </summary>
	[Serializable]
	public struct FirmwareUpdateProgress
	{
		/// <summary>
		///     The latest update state of the currently updated device.
		/// </summary>
		public FirmwareUpdateState FirmwareUpdateState { get; set; }

		/// <summary>
		///     The progress of the overall firmware update (this may include multiple devices).
		/// </summary>
		public byte OverallProgress { get; set; }

		/// <summary>
		///     The progress of the update on the currently updated device.
		/// </summary>
		public byte SubProgress { get; set; }

		/// <summary>
		///     The LogicAddress of the <c>DeviceType</c> that is currently updated. May be <c>Null</c>.
		/// </summary>
		public ushort? LogicAddress { get; set; }
	}
}
