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
		Transferring
	}
}
