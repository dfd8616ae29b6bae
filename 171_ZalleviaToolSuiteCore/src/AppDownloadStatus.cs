namespace Zallevia.ToolSuite.Core
{
	/// <summary>
	/// Stages run in order: first downloading, then transferring to the device.
	/// </summary>
	public enum AppDownloadStatus
	{
		None,
		DownloadPending,
		Downloading,
		TransferPending,
		Transferring
	}
}
