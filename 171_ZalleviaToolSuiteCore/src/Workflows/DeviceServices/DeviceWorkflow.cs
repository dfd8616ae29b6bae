/*
 * Base for workflows that act on one device, holding a delegate rather than a device so that each
 * access of Device asks the provider again, plus two no-op hooks for invalid parameters and
 * unsupported functions.
 */
using System;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows.DeviceServices
{
    /// <summary>
    /// Common abstract base class for device workflows
    /// </summary>
    public abstract class DeviceWorkflow : Workflow

    {
        // ReSharper disable once InconsistentNaming
        private readonly Func<Device> _getDevice;

        /// <summary>
        /// The delegate is re-evaluated on every read, so a replaced device is seen on the next
        /// access; the DHCP workflow compares successive results to detect this.
        /// </summary>
        protected Device Device => _getDevice();

        protected DeviceWorkflow(Func<Device> getDevice)
        {
            _getDevice = getDevice;
        }

        protected virtual Task OnParametersInvalidAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnFunctionNotSupportedAsync()
        {
            return Task.CompletedTask;
        }
    }
}
