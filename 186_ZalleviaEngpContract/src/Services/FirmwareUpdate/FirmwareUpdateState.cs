using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.FirmwareUpdate
{
	/// <summary>
	///     The update state of a device in regard to eng-p.
	/// </summary>
	[PublicAPI]
	public enum FirmwareUpdateState : byte
	{
		/// <summary>
		/// Zero is what a default FirmwareUpdateProgress or UpdateFirmwareResult reports before any
		/// state is set.
		/// </summary>
		NoUpdate = 0x00,
		ReadyForUpdate = 0x01,
		CheckingCompatibility = 0x02,
		Erase = 0x03,
		Write = 0x04,
		Verify = 0x05,
		Reboot = 0x06,
		UpdateFinished = 0x07,
		UpdateFailed = 0x08,
		Download = 0x09,
		Transmission = 0x0A
	}
}
