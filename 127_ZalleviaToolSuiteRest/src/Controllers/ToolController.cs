using System.Web.Http;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// Controller of the installed device tools.
    /// </summary>
    public class ToolController : ApiController
    {
        private static ToolService _toolService;

        internal ToolController(ToolService toolService)
        {
            _toolService = toolService;
        }
    }
}
