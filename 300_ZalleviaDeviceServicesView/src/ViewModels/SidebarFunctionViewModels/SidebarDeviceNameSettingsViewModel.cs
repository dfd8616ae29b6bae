/*
 * Sidebar page that renames a device by running a device-name workflow. The constructor sets up
 * the Apply button, which is enabled only when the device's network-settings function can execute
 * and no work is running. The button's command calls the base HeroActivateAction. ApplyAsync locks
 * the button and back navigation, then calls UpdateDevicenameAsync with only the new name. It
 * unlocks both in finally. When the host is a ChangeToolRouteViewModel, its popup-open flag is
 * saved before the run and written back if the rename did not succeed.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;
using Zallevia.DeviceServices.View.Enums;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ZALLEVIA.Tool.Contract.Api;
using System.Security;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarDeviceNameSettingsViewModel : SidebarNetworkSettingsViewModelBase
    {
        public SidebarDeviceNameSettingsViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel,
            IDialogService dialogService,
            ListItemDeviceViewModel listItem, RescanDeviceHandler rescanDeviceHandler)
            : base(host, previousFunctionViewModel, dialogService, listItem, rescanDeviceHandler,
                Resources.Suite_DeviceServicesView_TitleChangeDeviceName)
        {
            // This is evaluated once, at construction. For example, if CanExecute is false, the
            // button starts disabled and its tooltip shows the firmware-transfer message. If
            // CanExecute is true and nothing is working, the tooltip is empty.
            var pageAvailable = ItemViewModel.Device.UpdateNetworkSettingsFunction.CanExecute && !IsWorking;
            CommandButtonSettings = new CommandButtonSettings
            {
                IsHeroStyle = true,
                IsEnabled = pageAvailable,
                ToolTip = pageAvailable ? "" : Resources.Suite_DeviceServicesView_ActionIsNotAvailableWhileAFirmwareTransferIsActive,
                IsVisible = true,
                AutomationId = DeviceServiceAutomationIds.DeviceActionsNameApplyId,
                Title = Resources.Suite_DeviceServicesView_Apply,
                ActivateCommand = new RelayCommand(HeroActivateAction)
            };
            Title = Resources.Suite_DeviceServicesView_TitleChangeDeviceName;
        }

        public override async Task ApplyAsync()
        {
            // This is null when the host is any other type, and then no popup state is saved or
            // restored.
            ChangeToolRouteViewModel ccrVm = _functionHost as ChangeToolRouteViewModel;
            // The flag is taken at entry so that a failed rename can put it back to this value.
            bool tmpIsPopupOpen = false;
            if (ccrVm != null)
            {
                tmpIsPopupOpen = ccrVm.IsPopupOpen;
            }
            bool success = false;
            try
            {
                IsWorking = true;
                CommandButtonSettings.IsEnabled = false;
                IsBackNavigationEnabled = false;
                // Every network argument is null, so only Name carries a value into the workflow.
                // If the call throws, the assignment is skipped and success stays false.
                success = await UpdateDevicenameAsync(null, null, null, null, null,NewDeviceName);
            }
            catch (Exception)
            {

            }
            finally
            {
                IsWorking = false;
                // IsWorking was set to false just above, so the button state now depends only on
                // whether CanExecute is true at this moment.
                CommandButtonSettings.IsEnabled = Device.UpdateNetworkSettingsFunction.CanExecute && !IsWorking;
                IsBackNavigationEnabled = true;
            }
            // On success the popup flag is left as it is after the workflow, not as it was at
            // entry.
            if (ccrVm != null && !success)
            {
                ccrVm.IsPopupOpen = tmpIsPopupOpen;
            }

        }

        public override async Task<bool> UpdateDevicenameAsync(IPAddress newSubnetMask, IPAddress newIp, IPAddress newDns, IPAddress newGateway, bool? newDhcpEnabled,string newName)
        {
            // The device is passed as a delegate, so the workflow gets Device when it calls the
            // delegate rather than when the workflow is built.
            var wf = new DevicenameSettingsWorkflow(() => Device)
            {
                IpAddress = newIp,
                SubnetMask = newSubnetMask,
                Dns = newDns,
                Gateway = newGateway,
                Dhcp = newDhcpEnabled,
                Name = newName,
                RequestPasswordAsync = RequestPasswordAsync,
                RescanAsync = RescanAsync,
            };

            // The workflow's bool is returned unchanged. Exceptions reach the caller, and
            // ApplyAsync catches them.
            return await wf.ExecuteAsync();
        }

    }
}
