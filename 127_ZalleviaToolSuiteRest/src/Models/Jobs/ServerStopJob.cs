/*
 * Signals the program's close event after a one-second delay and reports "OK"; unlike the restart
 * job, it does not exit the process itself.
 */
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class ServerStopJob : Job
    {
        protected override async Task Run()
        {
            await Task.Delay(1000);
            Program.OnCloseEvent.Set();
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult("OK");
        }
    }
}
