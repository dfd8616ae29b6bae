using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    /// <summary>
    /// Get FirmwareInfo Job
    /// </summary>
    public class GetFirmwareInfosJob :  Job
    {
        private readonly SystemInstancesBase _systemInstances;
        

        /// <summary>
        /// Returns the found Firmware Infos.
        /// </summary>
        public List<MyProjects.Facade.FirmwareModel> FirmwareInfos { get; private set; }

        /// <summary>
        /// Creates a new GetFirmwareInfosJob
        /// </summary>
        public GetFirmwareInfosJob(SystemInstancesBase systemInstancesBase)
        {
            _systemInstances = systemInstancesBase;
        }

        /// <summary>
        /// Executes the job
        /// </summary>
        protected override async Task Run()
        {
            this.FirmwareInfos = await this.FindFwInfo();
        }


        /// <summary>
        /// Returns the job result
        /// </summary>
        protected override Results.JobResult GetResultInternal()
        {
            return new Results.ObjectJobResult(FirmwareInfos);
        }

        /// <summary>
        /// Passing null returns every firmware entry in the repository without a filter.
        /// </summary>
        private async Task<List<MyProjects.Facade.FirmwareModel>> FindFwInfo()
        {
            return await _systemInstances.FirmwareRepositoryManager.GetFirmwareInfosAsync(null);
        }


    }
}
