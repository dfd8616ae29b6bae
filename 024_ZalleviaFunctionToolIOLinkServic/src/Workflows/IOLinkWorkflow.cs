using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.FunctionTool.IOLinkServices.Workflows
{
    // A workflow on the IO-Link repository (IODDInstallWorkflow, LoadIODDWorkflow) that reports its progress to the
    // repository caller's device progress.

    /// <summary>
    /// Base of the IO-Link repository workflows.
    /// </summary>
    public abstract class IOLinkWorkflow : Workflow
    {
        protected IOLinkWorkflow(IOLinkDeviceRepository repository, IAsyncProgress<DeviceProgress> progress)
        {
            Repository = repository;
            Progress = progress ?? DefaultAsyncDeviceProgress.Default;
        }

        public IOLinkDeviceRepository Repository { get; }

        public IAsyncProgress<DeviceProgress> Progress { get; }

        protected Task ReportProgress(string title, int percentage)
        {
            return Progress.ReportAsync(new DeviceProgress { Title = title, Percentage = percentage });
        }
    }
}
