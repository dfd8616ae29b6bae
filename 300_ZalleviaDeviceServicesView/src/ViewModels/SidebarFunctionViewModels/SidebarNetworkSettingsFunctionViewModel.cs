namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract.WPF.Infrastructure;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.DeviceServices.Model;
    using Zallevia.DeviceServices.View.Properties;
    using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
    using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
    using Zallevia.Suite.Design.ComponentDetails.ViewModels;
    using Zallevia.Theme.Infrastructure;
    using Zallevia.ToolSuite.SDK;

    /// <summary>
    /// View model that's used for the function display.
    /// </summary>
    public class SidebarNetworkSettingsFunctionViewModel : SidebarNetworkSettingsViewModelBase
    {
        /// <summary>
        /// Indicates if login is visible.
        /// </summary>
        private bool _loginVisible;

        /// <summary>
        /// True while the user is applying the setting. If this control is destroyed while applying, it would otherwise reverse the settings.
        /// </summary>
        private bool _applying;

        /// <summary>
        /// Initializes a new instance of the <see cref="SidebarNetworkSettingsFunctionViewModel"/> class.
        /// </summary>
        public SidebarNetworkSettingsFunctionViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, Zallevia.DialogService.IDialogService dialogService, ListItemDeviceViewModel itemDevice, RescanDeviceHandler rescanHandler) : base(host, previousFunctionViewModel, dialogService, itemDevice, rescanHandler, Resources.Suite_DeviceServicesView_ActivateNewSettings)
        {
            ItemViewModel.PropertyChanged += ItemViewModelOnPropertyChanged;
            var enabled = ItemViewModel.Device.UpdateNetworkSettingsFunction.CanExecute && !IsWorking;
            CommandButtonSettings = new CommandButtonSettings
            {
                IsHeroStyle = true,
                IsEnabled = enabled,
                ToolTip = enabled ? "" : Resources.Suite_DeviceServicesView_ActionIsNotAvailableWhileAFirmwareTransferIsActive,
                IsVisible = true,
                ActivateCommand = new RelayCommand(HeroActivateAction),
                AutomationId = ToolSuite.AutomationIds.DeviceServiceAutomationIds.DeviceActionsNetworkApplyId,
                Title = Resources.Suite_DeviceServicesView_ActivateNewSettings
            };
        }

        public override void Reset()
        {
            // ignore reset from rescan.
        }

        /// <summary>
        /// Gets or sets a value indicating whether login is visible.
        /// </summary>
        public bool LoginVisible
        {
            get
            {
                return _loginVisible;
            }

            set
            {
                SetProperty(ref _loginVisible, value);
            }
        }

        /// <summary>
        /// Updates the network settings in async mode.
        /// </summary>
        public override async Task ApplyAsync()
        {
            var ccrVm = _functionHost as ChangeToolRouteViewModel;
            var isPopupOpen = false;
            var res = false;
            try
            {
                // Set first so an activation change during the update does not restore the old
                // device description over the settings being applied.
                _applying = true;
                if (ccrVm != null)
                {
                    // The popup state is captured so it can be restored if the update fails.
                    isPopupOpen = ccrVm.IsPopupOpen;
                }
                IsWorking = true;
                // Button and back navigation are locked so the settings cannot be applied twice or
                // left mid-update.
                CommandButtonSettings.IsEnabled = false;
                IsBackNavigationEnabled = false;
                res = await UpdateNetworkSettingsAsync(NewSubnetMask, NewIpAddress, NewDNS, NewGateway, NewDHCPEnabled, null);
            }

            catch
            {
                throw;
            }
            finally
            {
                IsWorking = false;
                // Recomputed from the device, since a firmware transfer may have started during
                // the update.
                CommandButtonSettings.IsEnabled = Device.UpdateNetworkSettingsFunction.CanExecute && !IsWorking;
                IsBackNavigationEnabled = true;
                // The popup is restored only on failure; after a successful update it is left as
                // the update set it.
                if (ccrVm != null && !res)
                {
                    ccrVm.IsPopupOpen = isPopupOpen;
                }
                _applying = false;
            }
        }

        /// <inheritdoc />
        protected override void OnPropertyChanged(string propertyName = null)
        {
            // Reactivating the view shows the device's current values again, except while an apply
            // is running.
            if (propertyName == nameof(IsActive) && IsActive && !_applying)
            {
                RestoreDeviceDescription(true);
            }
            base.OnPropertyChanged(propertyName);
        }

        protected override void StatusCheckOnLeave()
        {
            // It's okay to leave
        }

        /// <summary>
        /// Handles the property changed event of the selected device.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event args for the event.</param>
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "Naming convention")]
        private void ItemViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Device" && ItemViewModel != null)
            {
                // The cast assumes every device shown here is an IPDevice; any other type throws.
                SetProperties((IPDevice)ItemViewModel.Device);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (ItemViewModel != null)
            {
                // Unsubscribed and cleared so the item view model no longer refers to this view
                // model after disposal.
                ItemViewModel.PropertyChanged -= ItemViewModelOnPropertyChanged;
                ItemViewModel = null;
            }

            base.Dispose(disposing);
        }
    }
}
