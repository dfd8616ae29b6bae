/*
 * View model for a single license entry in the list. It wraps an RscLicenseStatus built from the
 * license item and the device, forwards that status's properties and change notifications, and
 * keeps the hero command button in step with the status's command name and enabled state. The
 * status is enabled only while the license service wrapper has a token handler, and it is
 * re-evaluated whenever that handler changes. Running the command starts a
 * HandleRscLicenseWorkflow, which receives a callback that prompts for credentials when the device
 * is not connected. Dispose removes both event subscriptions.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.CustomWindow.ExtendedPasswordViewModels;
using Zallevia.DialogService;
using Zallevia.ProductImages;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Zallevia.ToolSuite.Core.Licensing;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarRscLicenseViewModel : BaseListItemFunctionViewModel
    {
        private readonly IDialogService _dialogService;

        private readonly RscLicenseStatus _licenseStatus;

        private readonly ILicenseServiceWrapper _licenseServiceWrapper;

        private readonly IDevice _device;

        private readonly bool _hasCommand;

        private readonly IRscLicenseHandlingFunction _deviceLicenseService;

        public SidebarRscLicenseViewModel(IFunctionHost functionHost,
            IFunctionViewModel previousFunctionViewModel,
            IDevice device,
            LicenseItems license,
            IDialogService dialogService,
            ILicenseServiceWrapper licenseServiceWrapper,
            bool hasCommand)
            : base(functionHost,
                previousFunctionViewModel,
                "LicenseList")
        {
            _device = device;
            _hasCommand = hasCommand;
            _licenseStatus = new RscLicenseStatus(license, device);
            // At construction the status is enabled purely by whether a refresh token handler
            // exists; the tickets are not checked here.
            _licenseStatus.IsEnabled = licenseServiceWrapper.RefreshTokenHandler != null;
            _licenseStatus.PropertyChanged += LicenseStatusOnPropertyChanged;
            // Resolved once and used only by EnsureConnectionToDeviceAsync.
            _deviceLicenseService = device.GetDeviceFunction<IRscLicenseHandlingFunction>();
            HandleLicenseCommand = new RelayCommand(HandleLicense);
            _dialogService = dialogService;
            // A null or empty license name is shown as "unknown".
            Title = string.IsNullOrEmpty(license.Name) ? "unknown" : license.Name;
            _licenseServiceWrapper = licenseServiceWrapper;
            // The wrapper holds this handler until Dispose removes it.
            _licenseServiceWrapper.OnTokenHandlerChanged += LicenseServiceWrapperOnTokenHandlerChanged;
            SetHeroButtonSettings();
        }

        private void LicenseServiceWrapperOnTokenHandlerChanged(object sender, Func<bool, Task<string>> e)
        {
            // Enabled needs a non-null handler and no ticket keyed "unknown". For example, a new
            // handler with a license whose tickets contain "unknown" leaves the status and the
            // hero button disabled.
            _licenseStatus.IsEnabled = e != null && !_licenseStatus.License.Tickets.ContainsKey("unknown");
            SetHeroButtonSettings();
        }

        public string Description
        {
            get => _licenseStatus.Description;
            set { }
        }

        public string Name => _licenseStatus.Name;

        public ObservableCollection<LicensingWorkflowStep> Steps => _licenseStatus.Steps;

        public string CommandName => _licenseStatus.CommandName;

        public bool IsActivating => _licenseStatus.IsActivating;

        public bool IsActivated => _licenseStatus.IsActivated;

        public bool IsDeactivated => _licenseStatus.IsDeactivated;

        public bool IsEnabled => _licenseStatus.IsEnabled;

        public bool IsInProgress => _licenseStatus.IsInProgress;

        public bool IsStatusChecking => _licenseStatus.IsStatusChecking;

        public string SubTitle => _licenseStatus.SubTitle;

        /// <summary>
        /// Each invocation creates a fresh workflow and does not await it; failures go to
        /// ApplyExceptionHandler.
        /// </summary>
        private void HandleLicense(object obj)
        {
            var handleLicenseWorkflow = new HandleRscLicenseWorkflow(
                _licenseStatus,
                _licenseServiceWrapper,
                _dialogService,
                EnsureConnectionToDeviceAsync);
            handleLicenseWorkflow.ExecuteAsync().ApplyExceptionHandler();
        }

        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            _functionHost.SetContent(this, true);
            SetFocus();
        }

        /// <summary>
        /// Focus goes to the hero button rather than to a list item.
        /// </summary>
        public override void SetFocus()
        {
            _functionHost.InitFocusToHeroButton();
        }

        /// <summary>
        /// Called at construction, on token-handler changes and on every status property change.
        /// The button is visible whenever hasCommand is true, but it is enabled only when the
        /// status is enabled too.
        /// </summary>
        private void SetHeroButtonSettings()
        {
            CommandButtonSettings.ActivateCommand = new RelayCommand(HandleLicense);
            CommandButtonSettings.Title = _licenseStatus.CommandName;
            CommandButtonSettings.IsVisible = _hasCommand;
            CommandButtonSettings.IsEnabled = _hasCommand && _licenseStatus.IsEnabled;
        }

        public ICommand HandleLicenseCommand { get; }

        public DocumentInfo Item { get; set; }

        private void LicenseStatusOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises the same property name because this view model exposes matching
            // pass-through properties, such as IsEnabled, so bindings refresh.
            OnPropertyChanged(e.PropertyName);
            SetHeroButtonSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_licenseStatus != null)
                {
                    _licenseStatus.PropertyChanged -= LicenseStatusOnPropertyChanged;
                }

                if (_licenseServiceWrapper != null)
                {
                    _licenseServiceWrapper.OnTokenHandlerChanged -= LicenseServiceWrapperOnTokenHandlerChanged;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Used by the workflow to make sure the device is connected. It returns false only when
        /// the login dialog is dismissed without Ok or Login. Unlike the list's check, this one
        /// uses only IDevice.Type, takes no mutex, and connects with the caller's token and no
        /// separate timeout.
        /// </summary>
        private async Task<bool> EnsureConnectionToDeviceAsync(CancellationToken ct)
        {
            if (!await _deviceLicenseService.IsConnectedAsync(ct))
            {
                string deviceType = _device?.Type;
                var productImageSource = !string.IsNullOrWhiteSpace(_device?.Type)
                    ? ProductImageRepository.GetProductImageByIdentcode(_device?.Type)
                    : null;
                byte[] imageBytes = ConvertBitmapImageToByteArray(productImageSource);
                var loginViewModel = new ExtendedPasswordViewModel(
                    string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DeviceLoginMessage,
                        deviceType,
                        _device?.Name),
                    Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DeviceLogin, "admin", null,
                    DialogButtons.LoginCancel, DialogIcon.Lock, false, imageBytes);
                var (result, password, userName) = await _dialogService.ShowExtendedPasswordDialogAsync(loginViewModel);
                if (result != DialogResult.Ok && result != DialogResult.Login)
                {
                    return false;
                }

                await _deviceLicenseService.ConnectAsync(password, userName, ct);
            }

            return true;
        }

        /// <summary>
        /// Same PNG encoding as the list view model; it returns null for a null image or when
        /// encoding fails, and the dialog then shows no image.
        /// </summary>
        private static byte[] ConvertBitmapImageToByteArray(BitmapImage bitmapImage)
        {
            if (bitmapImage == null)
            {
                return null;
            }

            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    BitmapEncoder encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
                    encoder.Save(memoryStream);
                    return memoryStream.ToArray();
                }
            }
            catch
            {
                // ignored
            }

            return null;
        }

        protected static readonly ILog _log = LogManager.GetLogger(nameof(SidebarRscLicenseViewModel));
    }
}
