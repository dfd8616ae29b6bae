/*
 * Base view model for a sidebar list of licenses read from a device. Activating it starts
 * LoadLicensesAsync, which cancels any earlier load and clears the list. It then asks the device
 * function for its license containers, showing a login dialog first if the device is not
 * connected, and passes them to the subclass's abstract overload, which fills a list of license
 * items. In its finally block, a load that was not superseded sorts the items by name and shows
 * them on the UI thread, or shows the no-licenses text. A lock guards the current token source,
 * and a MutexSlim serializes connection checks so concurrent loads do not both prompt for a login.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.CustomWindow.ExtendedPasswordViewModels;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using UIContext = Zallevia.ToolSuite.SDK.Threading.UIContext;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public abstract class SidebarRscLicenseListViewModelBase : ListFunctionViewModel
    {
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Captured on the thread that constructs the view model; DisplayLicenses uses its
        /// dispatcher to marshal back when called from another thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private readonly IDevice _device;
        /// <summary>
        /// Held around the connection check and any login in IsConnectedAsync, and disposed in
        /// Dispose.
        /// </summary>
        private readonly MutexSlim _mutex = new MutexSlim();
        private bool _isSearching;
        private bool _noLicensesAvailable;
        /// <summary>
        /// Token source of the most recent load; each new LoadLicensesAsync cancels it and replaces
        /// it under _lock.
        /// </summary>
        private CancellationTokenSource _loadLicensesCancellationTokenSource;
        private readonly object _lock = new object();
        private string _noLicensesAvailableText;
        private readonly bool _itemsSupportCommands;
        protected static readonly ILog Log = LogManager.GetLogger(nameof(SidebarRscLicenseListViewModelBase));

        protected SidebarRscLicenseListViewModelBase(
            string title,
            ILicenseServiceWrapper licenseServiceWrapper,
            IFunctionHost functionHost,
            IFunctionViewModel previousFunctionViewModel,
            IDialogService dialogService,
            IDevice device,
            bool itemsSupportCommands)
            : base(functionHost,
                previousFunctionViewModel,
                title,
                DeviceServiceAutomationIds.DeviceActionsLicensingId)
        {
            LicenseServiceWrapper = licenseServiceWrapper;
            _dialogService = dialogService;
            _device = device;
            _itemsSupportCommands = itemsSupportCommands;
            InitialSelection = true;
        }

        public bool IsSearching
        {
            get => _isSearching;
            set
            {
                if (SetProperty(ref _isSearching, value))
                {
                    // NoLicensesAvailable depends on IsSearching, so its change is raised too;
                    // this hides the empty-list text while a search runs.
                    OnPropertyChanged(nameof(NoLicensesAvailable));
                }
            }
        }

        public string NoLicensesAvailableText
        {
            get => _noLicensesAvailableText;
            set => SetProperty(ref _noLicensesAvailableText, value);
        }

        public bool NoLicensesAvailable
        {
            // For example, an empty result reads false while IsSearching is true and becomes true
            // once searching ends.
            get => _noLicensesAvailable && !IsSearching;
            set => SetProperty(ref _noLicensesAvailable, value);
        }

        public async Task LoadLicensesAsync()
        {
            CancellationTokenSource loadLicensesCts;
            lock (_lock)
            {
                // Cancelling the older run makes its catch and finally skip error handling and
                // display, so its results never mix with this run's.
                _loadLicensesCancellationTokenSource?.Cancel();
                _loadLicensesCancellationTokenSource = null;
                loadLicensesCts = new CancellationTokenSource();
                _loadLicensesCancellationTokenSource = loadLicensesCts;
            }

            ClearItems();
            var items = new List<LicenseItems>();
            try
            {
                CommandButtonSettings.IsVisible = false;
                CommandButtonSettings.IsEnabled = false;
                // Returning here still runs finally, which shows an empty list and therefore the
                // no-licenses text.
                if (!LoadLicensesPreconditionFulfilled())
                {
                    return;
                }
                
                IsSearching = true;
                var containerInfos = await GetContainerInfoFromDevice(loadLicensesCts.Token);
                // A declined login also arrives here as an empty list, so it ends with the
                // no-licenses text rather than an error dialog.
                if (containerInfos == null || containerInfos.Count == 0 ||
                    loadLicensesCts.IsCancellationRequested)
                {
                    return;
                }

                await LoadLicensesAsync(containerInfos, items, loadLicensesCts.Token);
            }
            catch (Exception e)
            {
                // Exceptions from a superseded or cancelled run are swallowed without logging or a
                // dialog.
                if (!loadLicensesCts.IsCancellationRequested)
                {
                    Log.Error("Could not load Licenses", e);
                    HandleLoadLicensesError(e.Message);
                }
            }
            finally
            {
                // Only a run that was not cancelled resets IsSearching and displays its items,
                // even if it failed partway, so partial results are still shown.
                if (!loadLicensesCts.IsCancellationRequested)
                {
                    IsSearching = false;
                    DisplayLicenses(items.OrderBy(i => i.Name).ToList());
                }

                loadLicensesCts.Dispose();
                // Clears the field only if no newer run has already replaced it with its own
                // source.
                if (loadLicensesCts == _loadLicensesCancellationTokenSource)
                {
                    _loadLicensesCancellationTokenSource = null;
                }
            }
        }
        
        /// <summary>
        /// Subclasses add one LicenseItems per license found in the containers to items; the caller
        /// sorts and displays them afterwards.
        /// </summary>
        protected abstract Task LoadLicensesAsync(List<LicenseContainerInfo> containerInfos,
            List<LicenseItems> items,
            CancellationToken token);
        
        /// <summary>
        /// Returning false skips the device query entirely, and the caller then shows an empty
        /// list.
        /// </summary>
        virtual protected bool LoadLicensesPreconditionFulfilled()
        {
            return true;
        }

        private void HandleLoadLicensesError(string message)
        {
            // The dialog is not awaited, so the no-licenses state below is set while the dialog is
            // still open.
            _dialogService.ShowMessageDialogAsync(message, Resources.Suite_DeviceServicesView_Error, DialogIcon.Error, DialogButtons.Ok);
            if (Items.Count == 0)
            {
                NoLicensesAvailable = true;
                NoLicensesAvailableText = GetNoLicensesAvailableText();
                _functionHost.FocusToBackButton();
            }
        }

        virtual protected string GetNoLicensesAvailableText()
        {
            return Resources.Suite_DeviceServicesView_NoLicensesFound;
        }

        /// <summary>
        /// Re-reads the device function on every load and stores it for IsConnectedAsync and
        /// Dispose. It returns an empty list when the login is declined and null when the device
        /// reports no containers.
        /// </summary>
        private async Task<List<LicenseContainerInfo>> GetContainerInfoFromDevice(CancellationToken ct)
        {
            var items = new List<LicenseContainerInfo>();
            RscLicenseHandlingFunction = _device.GetDeviceFunction<IRscLicenseHandlingFunction>();
            if (!await IsConnectedAsync(ct) || ct.IsCancellationRequested)
            {
                return items;
            }

            var licenseContainerInfos = await RscLicenseHandlingFunction.GetContainerInformationAsync(ct);
            items = licenseContainerInfos?.ToList();
            return items;
        }

        protected async Task<bool> IsConnectedAsync(CancellationToken ct)
        {
            // The mutex is released in finally even if the dialog or the connect call throws.
            await _mutex.WaitAsync(ct);
            try
            {
                if (!await RscLicenseHandlingFunction.IsConnectedAsync(ct))
                {
                    string deviceType = _device?.Type;
                    // The concrete Device type's DeviceType takes precedence over IDevice.Type for
                    // the image lookup and the login message.
                    if (_device is Zallevia.DeviceServices.Model.Device device)
                    {
                        deviceType = device.DeviceType;
                    }

                    // A null or whitespace type yields no image, so the dialog gets null image
                    // bytes.
                    var productImageSource = !string.IsNullOrWhiteSpace(deviceType)
                        ? Zallevia.ProductImages.ProductImageRepository.GetProductImageByIdentcode(deviceType)
                        : null;
                    byte[] imageBytes = ConvertBitmapImageToByteArray(productImageSource);
                    var loginViewModel = new ExtendedPasswordViewModel(
                        string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DeviceLoginMessage,
                            deviceType,
                            _device?.Name),
                        Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DeviceLogin,
                        "admin",
                        null,
                        DialogButtons.LoginCancel,
                        DialogIcon.Lock,
                        false,
                        imageBytes);
                    var (result, password, userName) = await _dialogService.ShowExtendedPasswordDialogAsync(loginViewModel);
                    // Only Ok or Login continues to connect; any other result is reported as not
                    // connected.
                    if (result != DialogResult.Ok && result != DialogResult.Login)
                    {
                        return false;
                    }

                    // Connecting has its own 30000 ms timeout that does not depend on ct, so
                    // cancelling a load does not abort a connect already in progress.
                    using(var connectCancellationTokenSource = new CancellationTokenSource(30000))
                    {
                        await RscLicenseHandlingFunction.ConnectAsync(password, userName, connectCancellationTokenSource.Token);
                    }
                }

                return true;
            }
            finally
            {
                _mutex.Release();
            }
        }

        private void DisplayLicenses(List<LicenseItems> items)
        {
            try
            {
                // When called off the UI thread, the method calls itself synchronously through the
                // dispatcher and returns. Only the UI-thread pass adds the items.
                if (!_uiContext.Dispatcher.CheckAccess())
                {
                    _uiContext.Dispatcher.Invoke(() => DisplayLicenses(items));
                    return;
                }

                foreach (var item in items)
                {
                    AddItem(new SidebarRscLicenseViewModel(_functionHost,
                        this,
                        _device,
                        item,
                        _dialogService,
                        LicenseServiceWrapper,
                        _itemsSupportCommands));
                }

                // Without any items, focus moves to the back button; otherwise the initial
                // selection is applied and the first item is focused.
                if (Items.Count == 0)
                {
                    NoLicensesAvailable = true;
                    NoLicensesAvailableText = GetNoLicensesAvailableText();
                    _functionHost.FocusToBackButton();
                }
                else
                {
                    NoLicensesAvailable = false;
                    SetInitialSelection();
                    SetFocus();
                }
            }
            catch (Exception e)
            {
                // Display failures are only logged and are never shown to the user.
                Log.Error("Could not display licenses", e);
            }
        }

        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            // Fire-and-forget: errors from the asynchronous part go to ApplyExceptionHandler.
            ActivateActionAsync().ApplyExceptionHandler();
        }

        private async Task ActivateActionAsync()
        {
            // The load starts before SetContent, so the panel appears while IsSearching is true;
            // focus is set again once loading finishes.
            var task = LoadLicensesAsync();
            _functionHost.SetContent(this, true);
            await task;
            SetFocus();
        }

        protected override void Dispose(bool disposing)
        {
            // The token source is disposed without being cancelled.
            _loadLicensesCancellationTokenSource?.Dispose();
            try
            {
                // The disconnect is started but not awaited; only exceptions thrown synchronously
                // reach the catch.
                RscLicenseHandlingFunction?.DisconnectAsync(CancellationToken.None);
            }
            catch
            {
                // ignored
            }

            _mutex?.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Encodes the product image as PNG bytes for the login dialog; it returns null for a null
        /// image or when encoding fails.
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

        /// <summary>
        /// Null until the first load resolves it from the device.
        /// </summary>
        protected IRscLicenseHandlingFunction RscLicenseHandlingFunction { get; set; }

        protected ILicenseServiceWrapper LicenseServiceWrapper { get; set; }
    }
}
