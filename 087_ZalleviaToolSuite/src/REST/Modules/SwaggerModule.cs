using Nancy;
using Nancy.Responses;

namespace Zallevia.ToolSuite.REST.Modules
{
    /// <summary>
    /// This module redirect to the swagger endpoint.
    /// </summary>
    public class SwaggerModule : NancyModule
    {
        public SwaggerModule() : base("/")
        {
            // A permanent redirect, so browsers may cache the move from the root address to the
            // documentation page.
            Get["{DFA35484-B4BB-4C34-8BE9-4E33E2C76516}", string.Empty] = _ => Response.AsRedirect("/swagger/index.html", RedirectResponse.RedirectType.Permanent);
        }
    }
}
