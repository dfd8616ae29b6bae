namespace Zallevia.ToolSuite.Core.Data
{
	/// <summary>
	/// This enum shows the Severity of the notification
	/// </summary>
	public enum NotificationStatus
	{
		/// <summary>
		/// Undefined Notification
		/// </summary>
		Undefined = 0,
		/// <summary>
		/// Information Notification
		/// </summary>
		Info = 1,
		/// <summary>
		/// Warning Notification
		/// </summary>
		Warning = 2,
		/// <summary>
		/// Error Notification
		/// </summary>
		Error = 3

	}
}
