/*
 * Sidebar page that writes IP settings to a DHCP device through a DHCP network-settings workflow.
 * The constructor starts all four address fields at IPAddress.Any. It shows the DNS and gateway
 * fields according to whether the device requested them, and shows both when the device is not a
 * DhcpDevice. ApplyAsync builds the workflow from the current fields and runs it. It disables the
 * Apply button for the duration and re-enables it in finally.
 */
using System.Net;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using System;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarDhcpNetworkSettingsFunctionViewModel : SidebarNetworkSettingsFunctionViewModel
    {
        public SidebarDhcpNetworkSettingsFunctionViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstancesBase,
            IDialogService dialogService,
            ListItemDeviceViewModel itemDevice, RescanDeviceHandler rescanHandler) : base(host, previousFunctionViewModel, dialogService, itemDevice,
            rescanHandler)
        {
            NewIpAddress = IPAddress.Any;
            NewSubnetMask = IPAddress.Any;
            NewDNS = IPAddress.Any;
            NewGateway = IPAddress.Any;
            DhcpDevice dhcpDevice = Device as DhcpDevice;
            // A device that is not a DhcpDevice gives null here, so both the DNS and gateway
            // fields are shown.
            NewIsDnsVisible = dhcpDevice?.DnsRequested ?? true;
            NewIsGatewayVisible = dhcpDevice?.RouterRequested ?? true;
        }
        protected override void SetProperties(IPDevice device)
        {
            // The device is only stored here; none of the address fields are read from it.
            Device = device;
        }
        public override async Task ApplyAsync()
        {
            // The cast to DhcpDevice happens when the workflow invokes the delegate, not when the
            // workflow is built. The rescan callback passes the device to the rescan handler with
            // 2, 10 and RescanReason.SettingsChanged.
            var wf = new DhcpNetworkSettingsWorkflow(() => (DhcpDevice)Device)
            {
                IpAddress = NewIpAddress,
                SubnetMask = NewSubnetMask,

                // Some legacy DHCP-devices are okay with unused fields for dns and gateway being passed from ToolSuite
                // even if this field was not available for configuration.
                // More restrictive DHCP-products reject the same request otherwise.
                Dns = NewIsDnsVisible ? NewDNS : null,
                Gateway = NewIsGatewayVisible ? NewGateway : null,

                RescanAsync = d => RescanHandler.Invoke(d, 2, 10, RescanReason.SettingsChanged),
                RequestPasswordAsync = RequestPasswordAsync,
            };
            // prevent multiple clicking 
            CommandButtonSettings.IsEnabled = false;
            try
            {
                // Only TaskCanceledException is caught here. Any other exception propagates to the
                // caller after finally has re-enabled the button.
                await wf.ExecuteAsync();
            }
            catch (TaskCanceledException)
            {
            }
            finally
            {
                // this will allow single click next time
                CommandButtonSettings.IsEnabled = true;
            }
        }

       
    }
}
