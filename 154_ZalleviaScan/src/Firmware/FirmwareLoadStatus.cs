namespace Zallevia.Scan.Firmware
{
	/// <summary>
	/// Status of the firmware can be updated between different controller devices. 
	/// It indicates the status of loading a firmware file to for a specific targett
	/// </summary>
	public enum FirmwareLoadStatus
	{
		/// <summary>
		/// No firmware file has been loaded.
		/// </summary>
		NoFirmwareFileLoaded,
		/// <summary>
		/// Firmware files successfully loaded.
		/// </summary>
		FirmwareLoaded,
		/// <summary>
		/// firmware file not found at the desired path location
		/// </summary>
		FirmwareFileNotFound,
		/// <summary>
		/// firmware file doesn't match with the connected target device
		/// </summary>
		FirmwareMismatch,
		/// <summary>
		/// firmware file doesn't match with the device that is already connected
		/// </summary>
		FirmwareMismatchOnDeviceConnection,
		/// <summary>
		/// Neither of the Load succesfull nor 
		/// device doesnt match with the firmware
		/// </summary>
		OtherLoadingError
	}
}
