/*
 * Error that the exception filter answers with HTTP 400 Bad Request.
 */
namespace Zallevia.ToolSuite.Rest.Utils.Exceptions
{
    public class BadRequestException : ZalleviaRestApiException
    {
        public BadRequestException(string message)
            : base(message)
        {
        }
    }
}
