namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
	/// <summary>
	/// Enumeration of the sequence itemtypes.
	/// </summary>
	public enum ItemTypes
	{
		/// <summary>
		/// Item that should be used, when beginning with connection.
		/// </summary>
		BeginConnection = 0,
		/// <summary>
		/// The values run 0 to 55 without gaps and are set explicitly, so inserting a member must
		/// not shift the numbers of the ones after it.
		/// </summary>
		WaitingForConnection = 1,
		EndConnection = 2,
		Connected = 3,
		NotConnected = 4,

		/// <summary>
		/// Item that should be used, when here any backup will supplied to the device.
		/// </summary>
		Backup = 5,

		/// <summary>
		/// Item that should be used, when here the functionality to download is well known.
		/// </summary>
		StartDownload = 6,
		/// <summary>
		/// The error item sits between StartDownload and EndDownload, so a download sequence can
		/// end in either state.
		/// </summary>
		ErrorDownloading = 7,
		EndDownload = 8,

		/// <summary>
		/// Item that should be used, when here the flashblock will be prepared
		/// </summary>
		StartFlashBlockPreperation = 9,
		/// <summary>
		/// Each End value is its Start value plus one for the flash, EEPROM and FRAM preparation
		/// pairs.
		/// </summary>
		EndFlashBlockPreperation = 10,

		/// <summary>
		/// Item that should be used, when here the eepromblock will be prepared
		/// </summary>
		StartEEPROMBlockPreperation = 11,
		EndEEPROMBlockPreperation = 12,

		/// <summary>
		/// Item that should be used, when here the frameblock will be prepared
		/// </summary>
		StartFRAMBlockPreperation = 13,
		EndFRAMBlockPreperation = 14,

		/// <summary>
		/// Item that should be used, when here the functionality to download is well known.
		/// </summary>
		StartReadMemory = 15,
		/// <summary>
		/// Read sequences share one layout: start, one item per block, a block error, then end, in
		/// four consecutive values.
		/// </summary>
		ReadMemoryBlock = 16,
		ErrorReadMemoryBlock = 17,
		EndReadMemory = 18,

		/// <summary>
		/// Item that should be used, when here the functionality to download EEPROM-Blocks is well known.
		/// </summary>
		StartReadEEPROM = 19,
		ReadEEPROMBlock = 20,
		ErrorReadEEPROMBlock = 21,
		EndReadEEPROM = 22,

		/// <summary>
		/// Item that should be used, when here the functionality to download FRAM-Blocks is well known.
		/// </summary>
		StartReadFRAM = 23,
		ReadFRAMBlock = 24,
		ErrorReadFRAMBlock = 25,
		EndReadFRAM = 26,

		/// <summary>
		/// Item that should be used, when here the functionality to write memory directly to the device is well known.
		/// </summary>
		StartRAMWrite = 27,
		/// <summary>
		/// Unlike the read groups, RAM writing has no error item of its own.
		/// </summary>
		RAMWriteBlock = 28,
		EndRAMWrite = 29,

		/// <summary>
		/// Item that should be used, when here the functionality to deal with flashes is well known.
		/// </summary>
		StartUnlockingFlash = 30,
		EndUnlockingFlash = 31,
		StartErasingFlash = 32,
		ErasingFlash = 33,
		EndErasingFlash = 34,
		/// <summary>
		/// The sequence items enclose the per-block start, progress and end items, giving five
		/// consecutive values per memory kind.
		/// </summary>
		StartSequenceWritingFlash = 35,
		StartWritingFlash = 36,
		WritingFlash = 37,
		EndWritingFlash = 38,
		EndSequenceWritingFlash = 39,

		/// <summary>
		/// Item that should be used, when here the functionality to deal with eeproms is well known.
		/// </summary>
		StartSequenceWritingEEPROM = 40,
		StartWritingEEPROM = 41,
		WritingEEPROM = 42,
		EndWritingEEPROM = 43,
		EndSequenceWritingEEPROM = 44,

		/// <summary>
		/// Item that should be used, when here the functionality to deal with frams is well known.
		/// </summary>
		StartSequenceWritingFRAM = 45,
		StartWritingFRAM = 46,
		WritingFRAM = 47,
		EndWritingFRAM = 48,
		EndSequenceWritingFRAM = 49,
		/// <summary>
		/// Item should be used while getting information of a device
		/// </summary>
		StartGettingDeviceInfo = 50,
		DeviceInfoOk = 51,
		DeviceInfoWrong = 52,

		/// <summary>
		/// Item should be used subsequently to a readsegmentinformation cmd
		/// </summary>
		ReadVersion = 53,
		/// <summary>
		/// List follows ReadVersion and is also used after a readsegmentinformation command.
		/// </summary>
		List = 54,

		/// <summary>
		/// Item should be used while reading a flash-block
		/// </summary>
		ReadingFlashBlock = 55,
	}
}
