/*
 * A progress sink that ignores every report and whose suspend and resume finish at once; the
 * shared Default instance serves wherever no progress is wanted.
 */
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.FunctionTool.IOLinkServices.Workflows
{
    public class DefaultAsyncDeviceProgress : IAsyncProgress<DeviceProgress>
    {
        /// <summary>
        /// The class holds no state, so this one shared instance serves all callers.
        /// </summary>
        public static readonly DefaultAsyncDeviceProgress Default = new DefaultAsyncDeviceProgress();

        public Task ReportAsync(DeviceProgress value)
        {
            return Task.CompletedTask;
        }

        public Task SupendAsync()
        {
            return Task.CompletedTask;
        }

        public Task ResumeAsync()
        {
            return Task.CompletedTask;
        }
    }
}
