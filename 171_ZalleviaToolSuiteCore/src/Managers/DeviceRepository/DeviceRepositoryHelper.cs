namespace Zallevia.ToolSuite.Core.Managers.DeviceRepository
{
	/// <summary>
	/// Helper class for <see cref="IDeviceRepository"/>.
	/// </summary>
	public static class DeviceRepositoryHelper
	{
		private const string SearchOperationFailedText = "Search operation failed!";

		private const string StatusText = "Status:";

		/// <summary>
		/// Tries to get a status message from the exception message in SearchDevicesAsync.
		/// </summary>
		/// <param name="exceptionMessage">The exception message.</param>
		/// <param name="statusMessage">status message.</param>
		/// <returns><c>true</c> if the status message is available, otherwise <c>false</c>.</returns>
		public static bool TryGetStatusMessage(string exceptionMessage, out string statusMessage)
		{
			// A message starting with the status prefix carries a status text; the text after the
			// prefix is returned unchanged, without trimming.
			if (exceptionMessage.StartsWith(StatusText))
			{
				statusMessage = exceptionMessage.Substring(StatusText.Length);
				return true;
			}
			statusMessage = null;
			return false;
		}

		/// <summary>
		/// Determines whether the search operation failed.
		/// </summary>
		/// <param name="exceptionMessage">The exception message.</param>
		/// <returns>
		///   <c>true</c> if the search operation failed; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsSearchOperationFailed(string exceptionMessage)
		{
			// Exact, case-sensitive match on the whole message, so added wording or punctuation
			// makes this return false.
			return exceptionMessage == SearchOperationFailedText;
		}
	}
}
