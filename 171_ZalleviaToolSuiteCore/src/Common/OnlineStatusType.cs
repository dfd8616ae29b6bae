/*
 * Status codes for an online server check; several reuse HTTP status numbers.
 */
namespace Zallevia.ToolSuite.Core.Common
{
	public enum OnlineStatusType
	{
		Ok = 200,
		ServerNotAvailable = 503,
		NotYetChecked = 2,
		TimeOut = 408,
		NoDownloads = 400,
		ServerError = 500,
		FileMismatch = 901,
		UnknownError = 7,
		Redirected = 8
	}
}
