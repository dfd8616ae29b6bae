using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Rest.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    /// <summary>
    /// Represents a job that retrieves all updates of the function tool.
    /// </summary>
    internal class FunctionToolUpdateInfoJob : Job
    {
        private readonly UpdateService _updateService;

        private IEnumerable<UpdateInfo> _updateInfos;

        /// <summary>
        /// Initializes the job.
        /// </summary>
        /// <param name="updateService">Update service that is used.</param>
        public FunctionToolUpdateInfoJob(UpdateService updateService)
        {
            this._updateService = updateService;
        }

        /// <summary>
        /// Executes the job.
        /// </summary>
        protected override async Task Run()
        {
            // The update scan is fully delegated to UpdateService; its result is stored unchanged.
            this._updateInfos = await this._updateService.ScanForFunctionToolUpdates();
        }

        /// <summary>
        /// Returns an <see cref="Results.ObjectJobResult"/> object containing all the updates for the function tool.
        /// </summary>
        /// <returns>Job result.</returns>
        protected override Results.JobResult GetResultInternal()
        {
            // Null until Run has completed; Job.GetResult calls this only after success.
            return new Results.ObjectJobResult(_updateInfos);
        }
    }
}
