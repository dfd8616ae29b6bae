using Zallevia.Plugin.IOLink.RestUI.RestHandler;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Help
{
    // The RestManager pairs each parameter handler with one; the HelpHandler links "HELP.<help URL>" of a handler to it.

    /// <summary>
    /// Answers GET "HELP.&lt;help URL&gt;" with the help of one handler (the URL must match exactly).
    /// </summary>
    public class RequestHelpHandler : RestRequestHandler
    {
        public RequestHelpHandler(RestRequestHandler handler)
        {
            Handler = handler;
        }

        protected RestRequestHandler Handler { get; }

        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "HELP." + Handler.HelpUrl;

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            return Handler.GetSerialisedRequestHelp(request, request?.BaseUrl);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty, 200);
        }
    }
}
