using Zallevia.Plugin.IOLink.RestUI.RestHandler;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Help
{
    // The RestManager pairs every command handler but the parameter ones with one.

    /// <summary>
    /// Answers GET requests whose URL starts with "HELP.&lt;help URL&gt;" (case-insensitive) with the help of one handler.
    /// </summary>
    public class RequestStartsWithHelpHandler : RequestHelpHandler
    {
        public RequestStartsWithHelpHandler(RestRequestHandler handler)
            : base(handler)
        {
        }

        public override bool IsUrlFitting(RequestObject request)
        {
            var url = request?.GetRawUrl();
            return url != null && url.ToUpperInvariant().StartsWith(Url.ToUpperInvariant());
        }
    }
}
