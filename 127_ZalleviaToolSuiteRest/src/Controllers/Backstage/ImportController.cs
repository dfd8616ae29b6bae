using System.Web.Http;
using log4net;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Controllers.Backstage
{
    /// <summary>
    /// Controller of the backstage imports, which the job service runs as jobs.
    /// </summary>
    public class ImportController : ApiController
    {
        private static JobService _jobService;

        private static ILog _logger;

        /// <summary>Authority (host and port) of the last request</summary>
        public static string RequestUrlAutority;

        internal ImportController(JobService jobService, ILog logger)
        {
            _jobService = jobService;
            _logger = logger;
        }
    }
}
