/*
 * Web API exception filter that turns the REST layer's own exceptions into HTTP responses with the
 * exception message as a plain-text body. Each known exception type maps to one status code, and
 * the response is thrown as HttpResponseException so that Web API sends it. Any other exception
 * falls through unchanged to the default handling.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Filters;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;

namespace Zallevia.ToolSuite.Rest.Utils.ExceptionFilters
{
    public class InternalExceptionFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            var message = context.Exception.Message;
            var exception = context.Exception;
            HttpResponseMessage response = null;

            // The branches test types with is, so a subclass takes its base type's branch, and the
            // first matching branch wins.
            if (exception is BadRequestException)
            {
                response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            else if (exception is ResourceConflictException)
            {
                response = new HttpResponseMessage(HttpStatusCode.Conflict);
            }
           else if (exception is ResourceNotFoundException)
           {
                response = new HttpResponseMessage(HttpStatusCode.NotFound);
           }
            else if (exception is ResourceExistsException)
            {
                // ResourceExistsException is answered with 400, like BadRequestException, and its
                // Location is not put into the response.
                response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            else if (exception is ServerErrorException)
            {
                response = new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }
            else if (exception is ServiceNotAvailableException)
            {
                // ServiceNotAvailableException, which DummyGenericCodesys throws, is also answered
                // with 400.
                response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            }


            // A null response means the type matched no branch, so the method returns and leaves
            // the exception to the rest of the pipeline.
            if (response != null)
            {
                response.Content = new StringContent(message);
                throw new HttpResponseException(response);
            }
        }

    }

}
