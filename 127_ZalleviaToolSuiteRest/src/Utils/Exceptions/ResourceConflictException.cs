/*
 * Error that the exception filter answers with HTTP 409 Conflict and its message.
 */
namespace Zallevia.ToolSuite.Rest.Utils.Exceptions
{
    public class ResourceConflictException : ZalleviaRestApiException
    {
        public ResourceConflictException(string message)
            : base(message)
        {
        }
    }
}
