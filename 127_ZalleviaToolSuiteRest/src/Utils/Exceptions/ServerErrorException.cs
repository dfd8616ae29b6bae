/*
 * Error that the exception filter answers with HTTP 500 Internal Server Error.
 */
namespace Zallevia.ToolSuite.Rest.Utils.Exceptions
{
    public class ServerErrorException : ZalleviaRestApiException
    {
        public ServerErrorException(string message)
            : base(message)
        {
        }
    }
}
