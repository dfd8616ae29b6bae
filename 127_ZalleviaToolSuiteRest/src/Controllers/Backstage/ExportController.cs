using System.Web.Http;
using log4net;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Controllers.Backstage
{
    /// <summary>
    /// Controller of the backstage exports, which the job service runs as jobs.
    /// </summary>
    public class ExportController : ApiController
    {
        private static JobService _jobService;

        private static ILog _logger;

        internal ExportController(JobService jobService, ILog logger)
        {
            _jobService = jobService;
            _logger = logger;
        }
    }
}
