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
		Transferring,
		// The state after a successful app transfer that the device services view (300) locks
		// the device tree on; no workflow of the core sets it yet.
		Transferred
	}
}
