// Stand-in for Web API Versioning's ApiVersionAttribute and MapToApiVersionAttribute (Microsoft.Web.Http): the API
// versions a controller or an action serves, as the REST server (127) declares them.
using System;

namespace Microsoft.Web.Http
{
    /// <summary>
    /// An API version (major.minor) that a controller or action serves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiVersionAttribute : Attribute
    {
        public ApiVersionAttribute(string version)
        {
            Version = Routing.ApiVersionRouteConstraint.Normalize(version)
                      ?? throw new FormatException($"'{version}' is not an API version.");
        }

        /// <summary>
        /// The version in its "major.minor" form.
        /// </summary>
        public string Version { get; }

        public bool Deprecated { get; set; }
    }

    /// <summary>
    /// Maps an action to one of the versions its controller serves; the action then serves only the versions mapped.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class MapToApiVersionAttribute : Attribute
    {
        public MapToApiVersionAttribute(string version)
        {
            Version = Routing.ApiVersionRouteConstraint.Normalize(version)
                      ?? throw new FormatException($"'{version}' is not an API version.");
        }

        /// <summary>
        /// The version in its "major.minor" form.
        /// </summary>
        public string Version { get; }
    }
}
