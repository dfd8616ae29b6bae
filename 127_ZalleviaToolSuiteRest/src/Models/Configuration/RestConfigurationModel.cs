/*
 * Declares an internal configuration model that has only an empty parameterless constructor and no
 * members.
 */
using System.IO;


using Zallevia.ToolSuite.Core.Managers.Routers;
using Zallevia.ToolSuite.Core.Utils;

using Newtonsoft.Json;

using Path = System.IO.Path;

namespace Zallevia.ToolSuite.Rest.Models.Configuration
{
    /// <summary>
    /// Being internal, it can be referenced only from within its own assembly.
    /// </summary>
    internal class RestConfigurationModel
    {
        public RestConfigurationModel()
        {
        }
    }
}
