/*
 * Serves the list of services at /services and one service by instance ID at
 * /services/{instance}/. Each request rebuilds the list from the injected locator, passing a base
 * URL built from the request's scheme, host and port. The single-service route returns 404 when no
 * entry's Instance matches.
 */
using System.Linq;
using Zallevia.ToolSuite.REST.Wrappers;
using Nancy;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Modules
{
    public class ServiceModule : NancyModule
    {
        public ServiceModule(ServiceLocatorWrapper repo) : base("/services")
        {
            Get["{E768AA06-189D-492C-98E8-C0D0B2EA7806}", string.Empty] = _ => GetServicesWrapper(repo);

            Get["{4440EAF8-7F73-4793-876D-F35313648CCB}", "{instance}/"] = p =>
            {
                var serviceWrappers = GetServicesWrapper(repo).Services;
                // Passes only when Services is non-null and holds a match; a null list makes the
                // comparison false and leads to the 404.
                if (serviceWrappers?.Any(s => s.Instance.Equals(p.instance)) != true)
                    return Negotiate.WithModel("Parameter invalid!").WithStatusCode(HttpStatusCode.NotFound);

                return serviceWrappers.First(s => s.Instance.Equals(p.instance));
            };
        }

        private ServiceLocatorWrapper.ListWrapper GetServicesWrapper(
            ServiceLocatorWrapper repo)
        {
            return new ServiceLocatorWrapper.ListWrapper(
                repo
                    .GetServices<Connection.Contract.Scan.IDeviceScanService>(BaseUrl));
        }
        /// <summary>
        /// Reads the current Request, so it is only usable while a request is being handled.
        /// </summary>
        private string BaseUrl => $"{Request.Url.Scheme}://{Request.Url.HostName}:{Request.Url.Port}";
    }
}
