/*
 * Backs the sidebar page that changes a device's fieldbus type. The constructor reads the current
 * type from the device's "FieldbusType" connection parameter and flags it invalid when it matches
 * none of the three known values. It enables the Apply button only when network settings can be
 * updated, no work is in progress and the type is valid. The UpdateDevicenameAsync override runs a
 * FieldBusSettingsWorkflow with NewFieldBusType. When the host is a ChangeToolRouteViewModel, the
 * workflow can close and reopen the host's popup.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device.DeviceNotifications;
using Zallevia.Connection.Contract.NetConfig;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.DialogService;
using Zallevia.Notifications.Contract;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Extension;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarFieldBusSettingsViewModel : SidebarNetworkSettingsViewModelBase
    {
        /// <summary>
        /// Builds a new array on every read. Key is the label shown and Value is the stored form
        /// compared with the connection parameter, so "Ethercat" counts as valid but "EtherCAT"
        /// does not.
        /// </summary>
        public KeyValuePair<string, string>[] FieldBusTypes
        {
            get
            {
                return new KeyValuePair<string, string>[]
                {
                    new KeyValuePair<string, string>("ProfiNet", "Profinet"), new KeyValuePair<string, string>("EtherCAT", "Ethercat"), new KeyValuePair<string, string>("Ethernet/IP", "Ethernet")
                };
            }
        }

        public SidebarFieldBusSettingsViewModel(
            IFunctionHost host,
            IFunctionViewModel previousFunctionViewModel,
            IDialogService dialogService,
            ListItemDeviceViewModel listItem,
            RescanDeviceHandler rescanDeviceHandler) : base(host, previousFunctionViewModel, dialogService, listItem, rescanDeviceHandler, Resources.Suite_DeviceServicesView_TitleChangeFieldBus)
        {
            NewFieldBusType = listItem.Device.GetConnectionParameterOrDefault("FieldbusType");
            // The comparison is case-sensitive. A value that matches no entry, including null,
            // sets IsInvalidType to true.
            IsInvalidType = !FieldBusTypes.Any(p => p.Value.Equals(NewFieldBusType));

            // Computed once, at construction, from the device's update capability, IsWorking and
            // IsInvalidType.
            var saveEnabled = ItemViewModel.Device.UpdateNetworkSettingsFunction.CanExecute && !IsWorking && !IsInvalidType;

            CommandButtonSettings = new CommandButtonSettings
            {
                IsHeroStyle = true,
                IsEnabled = saveEnabled,
                ToolTip = saveEnabled ? "" : IsInvalidType ? Resources.Suite_DeviceServicesView_UnableToReadFieldbus : Resources.Suite_DeviceServicesView_ActionIsNotAvailableWhileAFirmwareTransferIsActive,
                IsVisible = true,
                AutomationId = DeviceServiceAutomationIds.DeviceActionsNameApplyId,
                Title = Resources.Suite_DeviceServicesView_Apply,
                ActivateCommand = new RelayCommand(HeroActivateAction)
            };

            Title = Resources.Suite_DeviceServicesView_TitleChangeFieldBus;
        }

        public string NewFieldBusType
        {
            get => _newFieldBusType;
            set => SetProperty(ref _newFieldBusType, value);
        }

        public bool IsInvalidType
        {
            get => _isInvalidType;
            set => SetProperty(ref _isInvalidType, value);
        }

        /// <summary>
        /// Builds the workflow from NewFieldBusType and RescanAsync and returns the workflow's own
        /// result.
        /// </summary>
        public async override Task<bool> UpdateDevicenameAsync(IPAddress newSubnetMask, IPAddress newIp, IPAddress newDns, IPAddress newGateway, bool? newDhcpEnabled, string newName)
        {
            // The cast yields null for any other host. In that case both actions are empty
            // lambdas, so the workflow always receives non-null delegates.
            var ccrVm = _functionHost as ChangeToolRouteViewModel;

            // Device is passed as a getter, so the workflow reads the current Device each time it
            // calls it.
            var workflow = new FieldBusSettingsWorkflow(() => Device,
                                          ccrVm == null ? (Action)(() => { }) : (Action)(() => { ccrVm.IsPopupOpen = false; }),
                                          ccrVm == null ? (Action)(() => { }) : (Action)(() => { ccrVm.IsPopupOpen = true; }))
            {
                FieldBusType = NewFieldBusType,
                RescanAsync = RescanAsync
            };
            return await workflow.ExecuteAsync();
        }


        private string _newFieldBusType;
        private bool _isInvalidType;
    }
}
