/*
 * Error that the exception filter answers with HTTP 404 and its message as body.
 */
namespace Zallevia.ToolSuite.Rest.Utils.Exceptions
{
    public class ResourceNotFoundException : ZalleviaRestApiException
    {
        public ResourceNotFoundException(string message)
            : base(message)
        {
        }
    }
}
