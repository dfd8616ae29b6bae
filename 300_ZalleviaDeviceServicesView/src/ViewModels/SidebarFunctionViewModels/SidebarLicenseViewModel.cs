namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows.Input;

    using Cloud.Interfaces;

    using Connection.Contract.Device.DeviceFunctions;

    using Zallevia.MyProjects.Facade.Interfaces;
    using Zallevia.Suite.Design.ComponentDetails.ViewModels;
    using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
    using Zallevia.Theme.Infrastructure;
    using Zallevia.ToolSuite.Core;
    using Zallevia.ToolSuite.Core.Extensions;
    using Zallevia.ToolSuite.Core.Workflows;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Threading;

    using log4net;
    using Model;
    using Properties;

    using WPF.CustomControls;
    using WPF.Infrastructure.Extensions;

    using License = Zallevia.Cloud.Interfaces.License;
    using ILicenseHandler = Zallevia.MyProjects.Facade.Interfaces.ILicenseHandler;

    /// <summary>
    /// ViewModel for the general device info and function view. The device info part is not bindable if function view
    /// content item is selected.
    /// </summary>
    public class SidebarLicenseViewModel : BaseListItemFunctionViewModel
    {
        /// <summary>
        /// Logging support.
        /// </summary>
        protected static readonly ILog _log = LogManager.GetLogger("SidebarLicenseViewModel");

        private readonly ILicenseHandler _licenseHandler;
        private readonly LicenseStatus _licenseStatus;

        /// <summary>
        /// Initializes a new instance of the <see cref="SidebarLicenseViewModel"/> class.
        /// </summary>
        /// <param name="functionHost">
        /// The function Host reference of this component.
        /// </param>
        /// <param name="previousFunctionViewModel">
        /// The function ViewModel reference, to navigate back to.
        /// </param>
        /// <param name="device">
        /// The connected device the license is loaded for
        /// </param>
        /// <param name="ticketId">
        /// The id of the ticket the license belongs to
        /// </param>
        /// <param name="license">
        /// The license to display in the view
        /// </param>
        /// <param name="licenseHandler"> 
        /// The instance of the license handler
        /// </param>
        /// <param name="isActivated">
        /// The initial activation state of the license
        /// </param>
        public SidebarLicenseViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, Device device, string ticketId, License license, ILicenseHandler licenseHandler, bool isActivated) : base(functionHost, previousFunctionViewModel, "LicenseList")
        {
            HandleLicenseCommand = new RelayCommand(HandleLicense);
            _licenseHandler = licenseHandler;

            // All state lives in the LicenseStatus; the properties of this view model only forward
            // it, and its change events are relayed below.
            _licenseStatus = new LicenseStatus(license, ticketId, device);
            _licenseStatus.PropertyChanged += LicenseStatusOnPropertyChanged;
            _licenseStatus.IsEnabled = true;
            _licenseStatus.IsActivated = isActivated;
            Title = license.Name;

            // Not awaited: the constructor returns at once and the status fills in when the cloud
            // call completes. A failure is logged and ends the checking state.
            UpdateStatusAsync().ApplyExceptionHandler(ex =>
            {
                _log.Error("Updating the license status of " + _licenseStatus.Device.Name + " failed", ex);
                _licenseStatus.IsStatusChecking = false;
            });

            // Runs after the status check starts, so the button may briefly show the initial state
            // until UpdateStatusAsync changes the status and the handler refreshes it.
            SetHeroButtonSettings();
        }

        private void SetHeroButtonSettings()
        {
            // A new command is created on every refresh, so the button always acts on this view
            // model's current status.
            CommandButtonSettings.ActivateCommand = new RelayCommand(HandleLicense);
            CommandButtonSettings.Title = _licenseStatus.CommandName;
            CommandButtonSettings.IsVisible = true;
            CommandButtonSettings.IsEnabled = _licenseStatus.IsEnabled;
        }
        
        public ICommand HandleLicenseCommand { get; }

        /// <summary>
        /// Contains steps to be shown
        /// </summary>
        public ObservableCollection<Step> Steps => _licenseStatus.Steps;

        /// <summary>
        /// The name for the command button
        /// </summary>
        public string CommandName => _licenseStatus.CommandName;

        /// <summary>
        /// The subtitle of the license, which is the license ID
        /// </summary>
        public string SubTitle => _licenseStatus.License.Id;

        /// <summary>
        /// The license item
        /// </summary>
        public DocumentInfo Item { get; set; }

        /// <summary>
        /// True if an activation is ongoing.
        /// </summary>
        public bool IsActivating => _licenseStatus.IsActivating;

        /// <summary>
        /// True if device is activated.
        /// </summary>
        public bool IsActivated => _licenseStatus.IsActivated;

        /// <summary>
        /// True if device is deactivated.
        /// </summary>
        public bool IsDeactivated => _licenseStatus.IsDeactivated;

        /// <summary>
        /// True if is enabled to be executed.
        /// </summary>
        public bool IsEnabled => _licenseStatus.IsEnabled;

        /// <summary>
        /// True if deactivation is in progress.
        /// </summary>
        public bool IsInProgress => _licenseStatus.IsInProgress;

        /// <summary>
        /// True if the status is checked.
        /// </summary>
        public bool IsStatusChecking => _licenseStatus.IsStatusChecking;

        /// <summary>
        /// The description of the license to show in the hero part view
        /// </summary>
        public string Description
        {
            get
            {
                return _licenseStatus.Description;
            }

            set
            {
                _licenseStatus.Description = value;
            }
        }

        /// <summary>
        /// The name of the license to show in the hero part view
        /// </summary>
        public string Name => _licenseStatus.Name;

        private void HandleLicense(object o)
        {
            // Fire-and-forget; exceptions are routed to the shared handler instead of being lost
            // in an unobserved task.
            new HandleLicenseWorkflow(_licenseHandler, _licenseStatus).ExecuteAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Invoked execution method for the activate command
        /// </summary>
        /// <param name="obj">The parameter that has been given to the ICommand.Execute method</param>
        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            _functionHost.SetContent(this, true);
            SetFocus();
        }

        /// <summary>
        /// Sets the focus to the correct HeroButton.
        /// </summary>
        public override void SetFocus()
        {
            _functionHost.InitFocusToHeroButton();
        }

        /// <summary>
        /// Updates the state of the license
        /// </summary>
        /// <returns>Task for synchronizing inner steps</returns>
        private async Task UpdateStatusAsync()
        {
            // Left true when the device lacks the licence service, so the item keeps showing the
            // checking state.
            _licenseStatus.IsStatusChecking = true;

            var wibuLicense = _licenseStatus.Device.GetDeviceFunction<IWibuLicenseService>();

            if (wibuLicense == null)
            {
                return;

                // not supported by device
            }

            // Read from the device before the cloud lookup; the status check flag is cleared as
            // soon as the device answers.
            _licenseStatus.LicenseVersion = wibuLicense.GetLicenseVersion();

            _licenseStatus.IsStatusChecking = false;

            var status = Resources.Suite_DeviceServicesView_LicenseErrorOccurred;

            var license = await GetLicense();
            // Any lookup failure shows the stored licence data with an error status and disables
            // the command button.
            if (license == null)
            {
                _licenseStatus.Description =
                    "Name: " + _licenseStatus.License.Name + "\n" +
                    "ContainerSerialNumber: " + _licenseStatus.License.ContainerSerialNumber + "\n" +
                    "FirmId: " + _licenseStatus.License.FirmId + "\n" +
                    "ProductKey: " + _licenseStatus.License.ProductKey + "\n" +
                    "\n" +
                    "Status: " + status;

                _licenseStatus.IsEnabled = false;
                
                return;
            }

            _licenseStatus.IsEnabled = true;
            _licenseStatus.License = license;
            // The value names the next possible action, not the current state: "deactivate" means
            // the licence is active, "activate" means inactive, and "confirm" means an activation
            // awaits confirmation.
            switch (_licenseStatus.License.ActivationInformation.Activated.ToLowerInvariant())
            {
                case "deactivate":
                    _licenseStatus.IsActivated = true;
                    _licenseStatus.IsDeactivated = false;
                    _licenseStatus.IsInProgress = false;
                    status = Resources.Suite_DeviceServicesView_LicenseActive;
                    // An active licence gets no command here, so the button is disabled.
                    _licenseStatus.IsEnabled = false;
                    break;
                case "activate":
                    _licenseStatus.IsDeactivated = true;
                    _licenseStatus.IsActivated = false;
                    _licenseStatus.IsInProgress = false;
                    status = Resources.Suite_DeviceServicesView_LicenseInactive;
                    _licenseStatus.CommandName = Resources.Suite_DeviceSerivcesView_ActivateLicense;
                    break;
                case "confirm":
                    _licenseStatus.IsDeactivated = false;
                    _licenseStatus.IsActivated = false;
                    _licenseStatus.IsInProgress = true;
                    status = Resources.Suite_DeviceServicesView_ConfirmationPending;
                    _licenseStatus.CommandName = Resources.Suite_DeviceServicesView_ConfirmLicense;
                    break;
            }

            _licenseStatus.Description =
                "Name: " + _licenseStatus.License.Name + "\n" +
                "ContainerSerialNumber: " + _licenseStatus.License.ContainerSerialNumber + "\n" +
                "FirmId: " + _licenseStatus.License.FirmId + "\n" +
                "ProductKey: " + _licenseStatus.License.ProductKey + "\n" +
                "\n" +
                "Status: " + status;
        }

        private async Task<License> GetLicense()
        {
            try
            {
                // Fetches all tickets for the product key again and searches them for this licence
                // ID, since one key can cover several tickets.
                var result = await _licenseHandler.GetWibuTicketsAsync(_licenseStatus.License.ProductKey);

                if (result == null)
                {
                    _log.Warn("Result is null");
                    return null;
                }

                if (result.Data == null)
                {
                    _log.Warn("Data.Result is null");
                    result.Dispose();
                    return null;
                }

                if (result.Data.Count == 0)
                {
                    _log.Warn("Result contains no ticket");
                    result.Dispose();
                    return null;
                }

                if (result.Data != null)
                {
                    foreach (var ticket in result.Data)
                    {
                        foreach (var license in ticket.Licenses)
                        {
                            if (_licenseStatus.License.Id == license.Id)
                            {
                                // Disposed before returning; the returned license object is used
                                // after the result is gone.
                                result.Dispose();
                                return license;
                            }
                        }
                    }
                }

                _log.Warn("No ticket of result contained a license with Id " + _licenseStatus.License.Id);
                result.Dispose();
            }
            catch (Exception e)
            {
                // Errors are only logged; the caller treats null as "status unknown".
                _log.Warn("Error occurred while trying to get license for " + _licenseStatus.Device.Name + ".\n" + "Error was:" + e.Message);
                _log.Warn("Exception occurred:" + "\n\n" + "Exception:" + "\n" + e.Message + "\n\n" + "Stacktrace:" + "\n" + e.StackTrace);
            }

            return null;
        }

        private void LicenseStatusOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every status change is forwarded under the same name, which works because the
            // forwarded properties of this view model have the same names as those in
            // LicenseStatus.
            OnPropertyChanged(e.PropertyName);
            SetHeroButtonSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (_licenseStatus != null)
            {
                // Unsubscribed so the status object does not keep this view model alive or raise
                // events into it after disposal.
                _licenseStatus.PropertyChanged -= LicenseStatusOnPropertyChanged;
            }

            base.Dispose(disposing);
        }
    }
}
