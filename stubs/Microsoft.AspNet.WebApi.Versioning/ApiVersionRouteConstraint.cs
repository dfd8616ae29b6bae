// Stand-in for Web API Versioning's ApiVersionRouteConstraint (Microsoft.Web.Http.Routing): the "apiVersion" constraint
// of the REST server's route prefixes (api/v{version:apiVersion}). A request matches an attribute route only when the
// version in its URL is one that the route's action serves: the versions mapped to the action, else those declared on
// the action, else those of its controller, else 1.0 (the versioning library's default version).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;

namespace Microsoft.Web.Http.Routing
{
    public class ApiVersionRouteConstraint : IHttpRouteConstraint
    {
        /// <summary>
        /// The data token under which Web API's attribute routing keeps the actions of a route.
        /// </summary>
        private const string ActionsDataToken = "actions";

        private const string DefaultVersion = "1.0";

        public bool Match(HttpRequestMessage request, IHttpRoute route, string parameterName, IDictionary<string, object> values,
            HttpRouteDirection routeDirection)
        {
            if (!values.TryGetValue(parameterName, out var value))
            {
                return false;
            }

            var version = Normalize(Convert.ToString(value));
            if (version == null)
            {
                return false;
            }

            if (routeDirection == HttpRouteDirection.UriGeneration || route?.DataTokens == null ||
                !route.DataTokens.TryGetValue(ActionsDataToken, out var actions) || !(actions is HttpActionDescriptor[] descriptors))
            {
                return true;
            }

            return descriptors.Any(action => VersionsOf(action).Contains(version));
        }

        private static IEnumerable<string> VersionsOf(HttpActionDescriptor action)
        {
            var method = (action as ReflectedHttpActionDescriptor)?.MethodInfo;
            if (method != null)
            {
                var mapped = method.GetCustomAttributes<MapToApiVersionAttribute>().Select(a => a.Version).ToList();
                if (mapped.Count > 0)
                {
                    return mapped;
                }

                var declared = method.GetCustomAttributes<ApiVersionAttribute>().Select(a => a.Version).ToList();
                if (declared.Count > 0)
                {
                    return declared;
                }
            }

            var controllerVersions = action.ControllerDescriptor.ControllerType.GetCustomAttributes<ApiVersionAttribute>()
                .Select(a => a.Version).ToList();
            return controllerVersions.Count > 0 ? controllerVersions : new List<string> { DefaultVersion };
        }

        /// <summary>
        /// "2", "2.0" -> "2.0"; null for text that is no version.
        /// </summary>
        internal static string Normalize(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            var parts = text.Trim().Split('.');
            if (parts.Length > 2 || !int.TryParse(parts[0], out var major) || major < 0)
            {
                return null;
            }

            var minor = 0;
            if (parts.Length == 2 && (!int.TryParse(parts[1], out minor) || minor < 0))
            {
                return null;
            }

            return $"{major}.{minor}";
        }
    }
}
