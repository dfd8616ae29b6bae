/*
 * Declares a partial Nancy module that holds one private constant base URL path for its routes.
 */
using Nancy;
using Zallevia.ToolSuite.REST.Management;
using Nancy.ModelBinding;
using Nancy.Extensions;
using Zallevia.ToolSuite.REST.TypeModels;
using Zallevia.Tool.Contract.Operations;

namespace Zallevia.ToolSuite.REST.Modules
{
    public partial class ScanServiceModule : NancyModule
    {
        /// <summary>
        /// Private, yet visible to every partial declaration of this class; as a const it is fixed
        /// at compile time.
        /// </summary>
        private const string Url = "/scanservices";
    }
}
