/*
 * Members tied to HTTP codes use that code as their value; the other members use small numbers
 * below 200.
 */
namespace Zallevia.ToolSuite.Common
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
