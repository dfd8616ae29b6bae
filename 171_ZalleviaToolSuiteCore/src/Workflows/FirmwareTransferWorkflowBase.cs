/*
 * Keeps device scanning locked while a firmware-transfer workflow runs, and offers derived
 * workflows a dialog step that can disconnect components before the transfer. The scan lock is
 * taken in PreExecuteAsync and released in FinalizeAsync, both keyed on this workflow instance. If
 * no device services manager was supplied, locking and unlocking are both skipped. The dialog step
 * returns the user's choice so the caller can decide whether to go on.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public abstract class FirmwareTransferWorkflowBase : Workflow
    {
        private readonly IComponentManager _componentManager;
        private readonly IDeviceServicesManager _deviceServicesManager;

        protected FirmwareTransferWorkflowBase(IComponentManager componentManager,
            IDeviceServicesManager deviceServicesManager)
        {
            _componentManager = componentManager;
            _deviceServicesManager = deviceServicesManager;
        }

        protected override Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // The lock is taken before the base pre-execution runs. The same instance is later
            // passed to UnlockScan.
            _deviceServicesManager?.LockScan(this);
            return base.PreExecuteAsync(ct);
        }

        protected async Task<MessageOption> DisconnectOnlineComponentsDialogProcedure(params string[] ipAddresses)
        {
            // A component matches only if it is online and its connection string equals one of the
            // given addresses exactly. If no addresses are passed, nothing matches and Ok is
            // returned without a dialog.
            var onlineComponents = _componentManager.Components.Where(comp =>
                comp.IsOnline && ipAddresses.Contains(comp.ConnectionServiceAdapter.ConnectionString.Value)).ToList();
            var resultCode = MessageOption.Ok;
            if (onlineComponents.Any())
            {
                var addresses = string.Join("\n", ipAddresses);
                var componentNames = string.Join("\n", onlineComponents.Select(c => c.Name));
                // The addresses and the component names are each joined one per line into the
                // warning text, and Ok is the default button.
                resultCode = await MessageHandler.ShowMessageAsync(
                    string.Format(Resources.SuiteCore_CancelConnectionBeforeFirmwareDownload, addresses, componentNames),
                    Resources.SuiteCore_TitleFirmwareDownload, SeverityLevel.Warning, MessageOptions.OkCancel,
                    MessageOption.Ok);
                // If the result is Cancel or anything else but Ok, all connections stay open and
                // that result is handed back to the caller.
                if (resultCode == MessageOption.Ok)
                {
                    foreach (var component in onlineComponents)
                    {
                        // Disconnects are awaited one after another, in component order.
                        await component.ConnectionServiceAdapter.DisconnectAsync();
                    }
                }
            }

            return resultCode;
        }

        protected override Task FinalizeAsync(bool result)
        {
            // Releases the scan lock taken in PreExecuteAsync before the base finalization runs.
            _deviceServicesManager?.UnlockScan(this);
            return base.FinalizeAsync(result);
        }
    }
}
