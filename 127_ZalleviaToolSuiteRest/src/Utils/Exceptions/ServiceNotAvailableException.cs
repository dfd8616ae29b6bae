/*
 * Error for an unavailable service; the exception filter answers it with HTTP 400.
 */
namespace Zallevia.ToolSuite.Rest.Utils.Exceptions
{
    public class ServiceNotAvailableException : ZalleviaRestApiException
    {
        public ServiceNotAvailableException(string message)
            : base(message)
        {
        }
    }
}
