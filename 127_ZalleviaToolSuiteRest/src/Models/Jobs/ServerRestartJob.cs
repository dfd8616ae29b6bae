/*
 * Asks the update service to restart, signals the program's close event and then ends the process
 * with exit code 0.
 */
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class ServerRestartJob : Job
    {
        private readonly UpdateService _updateService;

        public ServerRestartJob(UpdateService updateService)
        {
            _updateService = updateService;
        }

        protected override Task Run()
        {
            _updateService.Restart();
            Program.OnCloseEvent.Set();
            // Environment.Exit terminates the process, so the return below is not reached and this
            // process never serves the job's result.
            System.Environment.Exit(0);
            return Task.CompletedTask;
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult("OK");
        }
    }
}
