/*
 * Asks the update service to scan for engineering tool updates and returns the update info it
 * produced as the job result; the result is null until Run has stored it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class EngineeringToolUpdateInfoJob : Job
    {
        private readonly UpdateService _updateService;
        /// <summary>
        /// Holds whatever the scan returned, passed on unchanged.
        /// </summary>
        private IEnumerable<UpdateInfo> _updateInfos;

        public EngineeringToolUpdateInfoJob(UpdateService updateService)
        {
            _updateService = updateService;
        }

        protected override async Task Run()
        {
            _updateInfos = await _updateService.ScanForEngineeringToolUpdates();
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult(_updateInfos);
        }
    }
}
