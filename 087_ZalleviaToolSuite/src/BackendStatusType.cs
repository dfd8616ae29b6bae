/*
 * Backend reply states; four values equal HTTP status codes, and Unknown is -1.
 */
namespace Zallevia.ToolSuite
{
    public enum BackendStatusType
    {
        Unknown = -1,
        InternalServerError = 500,
        ServerNotAvailable = 503,
        BadClientRequest = 400,
        ResourceNotFound = 404
    }
}
