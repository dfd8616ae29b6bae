using System;

namespace Zallevia.Engp.Contract.Services.FirmwareUpdate
{
	/// <summary>
	///     The result of an <see cref="IFirmwareUpdateService.UpdateFirmwareAllAsync" /> or <see cref="IFirmwareUpdateService.UpdateFirmwareAsync" /> operation.
	/// </summary>
	[Serializable]
	public struct UpdateFirmwareResult
	{
		/// <summary>
		///     Specifies the last update state that was reached.
		/// </summary>
		public FirmwareUpdateState FirmwareUpdateState { get; set; }

		/// <summary>
		///     The firmware update log in JSON form.
		/// </summary>
		public string? FirmwareUpdateLog { get; set; }
	}
}
