namespace Zallevia.ToolSuite.Core
{
	/// <summary>
	/// The stages are the same as for app downloads, but this enum tracks firmware.
	/// </summary>
	public enum FirmwareDownloadStatus
	{
		None,
		DownloadPending,
		Downloading,
		TransferPending,
		Transferring,
		// The state after a successful transfer that the device services view (300) locks the
		// device tree on; no workflow of the core sets it yet.
		TransferSuccess
	}
}
