/*
 * Answers a GET on the HELP address with an indented JSON list describing every registered REST
 * handler except itself and any RequestHelpHandler. For each handler it records the HTTP method
 * and full URL. When a companion handler exists at HELP.<HelpUrl>, it also nests a GET entry
 * pointing at that help address. The handler list is read from the injected rest manager at
 * request time, so handlers registered after construction still appear.
 */
using System.Linq;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Help
{
    public sealed class HelpHandler : RestRequestHandler
    {
        private readonly IRestManager _restManager;

        public HelpHandler(IRestManager restManager)
        {
            _restManager = restManager;
        }

        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "HELP";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            // Despite the local name, this holds the handler collection. A null manager or a null
            // collection both end the request with an internal error response.
            var restManager = _restManager?.RestHandlers;
            if (restManager == null)
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "RestManager.RestHandlers are null");

            var methodHelpInfos = new System.Collections.Generic.List<MethodHelpInfo>();

            foreach (var restHandler in restManager)
            {
                if (restHandler == this || restHandler is RequestHelpHandler)
                    continue;

                // A handler gets a help link only when another registered handler's Url is exactly
                // HELP + "." + its HelpUrl. For example, HelpUrl Identification needs a handler
                // with Url HELP.Identification. The string comparison is exact and case-sensitive.
                var helpRestHandler = restManager.FirstOrDefault(x => Equals(Url + "." + restHandler.HelpUrl, x.Url));
                if (helpRestHandler == null)
                {
                    methodHelpInfos.Add(new MethodHelpInfo
                    {
                        MethodType = restHandler.Method.GetDescription(),
                        MethodName = RestRequestHandler.CombineUrl(request.BaseUrl, restHandler.Url)
                    });
                }
                else
                {
                    methodHelpInfos.Add(
                        new MethodHelpInfo
                            {
                                MethodType = restHandler.Method.GetDescription(),
                                MethodName = RestRequestHandler.CombineUrl(request.BaseUrl, restHandler.Url),
                                Help = new MethodHelpInfo
                                    {
                                        MethodType = HttpMethod.Get.GetDescription(),
                                        MethodName = RestRequestHandler.CombineUrl(request.BaseUrl, Url) + "." +
                                                     restHandler.HelpUrl
                                }
                            });
                }
            }

            var message = SerialisationHelper.Serialise(methodHelpInfos, Formatting.Indented);

            return new ResponseObject(
                request,
                message,
                200);
        }

        /// <summary>
        /// Returns an empty body with status 200, so this handler offers no help of its own.
        /// </summary>
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(
                request,
                string.Empty,
                200);
        }
    }
}
