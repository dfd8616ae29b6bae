/*
 * Hands a local file name to the update service for an engineering tool update, marks the job
 * message as pending, and always reports that a server restart is needed.
 */
using System.Threading.Tasks;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class EngineeringToolInstallFromLocalFileJob : Job
    {
        private readonly string _fileName;
        private readonly UpdateService _updateService;

        public EngineeringToolInstallFromLocalFileJob(UpdateService updateService, string fileName)
        {
            _updateService = updateService;
            _fileName = fileName;
        }

        protected override Task Run()
        {
            // The call is not awaited, so Run sets the pending message as soon as the call
            // returns.
            _updateService.UpdateEngineeringTool(_fileName);
            State = State.ChangeMessage(_fileName + " pending");
            return Task.CompletedTask;
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult("pending.. restart server to install the plugin");

        }
    }
}
