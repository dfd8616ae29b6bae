using Zallevia.ToolSuite.REST.Wrappers;
using Nancy;

namespace Zallevia.ToolSuite.REST.Modules
{
    /// <summary>
    /// Contains all tool REST endpoints.
    /// </summary>
    public class ToolModule : NancyModule
    {
        /// <summary>
        /// Tool endpoint URL.
        /// </summary>
        const string Url = "/tools";

        /// <summary>
        /// Gives access to the tool manager that holds the installed device tool tokens.
        /// </summary>
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// All routes in this module sit under "/tools", so the route below answers at "/tools".
        /// </summary>
        public ToolModule(SystemInstances systemInstances) : base(Url)
        {
            _systemInstances = systemInstances;

            // REST: Returns a list of all installed tools.
            Get["{8D407B7F-F9EE-4EFC-855E-ECB9CDBF9192}", string.Empty] = _ =>
            {
                // Built from the incoming request, so the links in the reply use the same host and
                // port the client called.
                string baseUrl = BaseUrl + "/tools/";

                // The partnumber query value is dynamic; if it is missing, the wrapper receives
                // the unset value from Nancy.
                return new ToolListWrapper(_systemInstances.ToolManager.DeviceToolTokens, baseUrl, Request.Query.partnumber);
            };
        }

        private string BaseUrl
        {
            get
            {
                return $"{Request.Url.Scheme}://{Request.Url.HostName}:{Request.Url.Port}";
            }
        }
    }
}
