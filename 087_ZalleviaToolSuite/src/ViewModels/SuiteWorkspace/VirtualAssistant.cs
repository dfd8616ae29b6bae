/*
 * Hosts one WebView2 browser that shows a virtual assistant web page, and sidebar view models
 * display it. Each view model compares its own Id with ActiveHostId, and only the matching one
 * exposes the browser as Content. Initialization waits for the WPF control's Initialized event if
 * needed. It then creates a WebView2 environment with a per-user data folder and the UI language,
 * turns off developer tools and navigates to the page. IsVirtualAssistantAvailable is set true
 * when setup starts and false when setup fails. CheckInternet recomputes it from an HTTP GET of
 * the same address. Every property change on the assistant makes each view model re-raise its
 * state, and a change of ActiveHostId also asks the workspace to focus the right sidebar.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Microsoft.Web.WebView2.Wpf;
using log4net;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Adapters;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Morphing;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.SuiteFundamentals.Presentation;
using System.Net.Http;
using System.Security.Authentication;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Icons;
using System.IO;
using Zallevia.Theme.Infrastructure;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class VirtualAssistant : BindableBase, IDisposable, IVirtualAssistant
    {
        private readonly ISettingsManager _settingsManager;
        private bool _isVirtualAssistantAvailable;
        private bool _isInitialized;
        /// <summary>
        /// The same address serves as the page shown and as the target of the reachability probe.
        /// </summary>
        private const string VirtualAssistantUrl = "https://virtual-assistant.example";
        private const string SuiteApplicationDataDirectory = @"Zallevia\WelmeTor";

        public bool IsInitialized => _isInitialized;
        /// <summary>
        /// Kept in a field so that the same delegate instance can be removed. It unsubscribes
        /// itself before running, so it handles the Initialized event only once.
        /// </summary>
        private readonly EventHandler _webViewInitializedHandler;
        private object _activeHostId;

        /// <summary>
        /// VirtualAssistantViewModel compares this with its Id using object ==, which is reference
        /// equality, so a host is active only when the same object instance is stored here.
        /// </summary>
        public object ActiveHostId
        {
            get => _activeHostId;
            set => SetProperty(ref _activeHostId, value);
        }

        private readonly Log _log = new Log("VirtualAssistant");
        /// <summary>
        /// The probe client accepts only TLS 1.2 and 1.3 connections.
        /// </summary>
        private readonly HttpClient _httpClient = new HttpClient(new HttpClientHandler() {SslProtocols = SslProtocols.Tls13 | SslProtocols.Tls12});

        /// <summary>
        /// Only the WPF control is created here; the browser engine starts when InitializeAsync
        /// runs.
        /// </summary>
        public VirtualAssistant(ISettingsManager settingsManager)
        {
            _settingsManager = settingsManager;
            WebView = new WebView2();

            // An async lambda used as an event handler; failures in InitializeAsync are logged
            // instead of escaping.
            _webViewInitializedHandler = async (s, e) =>
            {
                WebView.Initialized -= _webViewInitializedHandler;
                await InitializeAsync().ApplyExceptionHandler(ex => _log.Error("Could not initialize virtual assistant", ex));
            };
        }

        /// <summary>
        /// If the WPF control is not initialized yet, this only subscribes the handler and returns,
        /// and the handler calls it again once the control is ready. Removing before adding keeps a
        /// single subscription across repeated calls.
        /// </summary>
        public async Task InitializeAsync(ToolObjects toolObjects = null, SystemInstancesBase systemInstancesBase = null)
        {
            if (_isInitialized)
                return;

            if (!WebView.IsInitialized)
            {
                WebView.Initialized -= _webViewInitializedHandler;
                WebView.Initialized += _webViewInitializedHandler;
                return;
            }

            IsVirtualAssistantAvailable = true;
            // Set before the first await so a call during the set-up does not start it again; a
            // failed set-up clears it, so CheckInternet can try again.
            _isInitialized = true;

            var localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // The browser profile is kept under the user's local application data folder, so users
            // of the machine do not share it.
            var userDataFolder = Path.Combine(localAppDataPath, SuiteApplicationDataDirectory, "VirtualAssistantWebView2");

            try
            {
                var options = new Microsoft.Web.WebView2.Core.CoreWebView2EnvironmentOptions()
                {
                    Language = _settingsManager.Language.TextInfo.CultureName
                };
                // Passing null as the browser folder uses the installed WebView2 runtime, and the
                // profile goes into the per-user folder above.
                var environment = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(null, userDataFolder, options);
                await WebView.EnsureCoreWebView2Async(environment);

                WebView.CoreWebView2.Settings.AreDevToolsEnabled = false;
                WebView.Source = new Uri(VirtualAssistantUrl);
                SetInitialFocus();
            }
            catch (Exception exception)
            {
                IsVirtualAssistantAvailable = false;
                _isInitialized = false;
                _log.Error("Exception navigating to virtual assistant page", exception);
                return;
            }
            // Subscribed only after a successful setup. Removing before adding keeps one
            // subscription if setup runs again.
            WebView.GotKeyboardFocus -= WebView_GotKeyboardFocus;
            WebView.GotKeyboardFocus += WebView_GotKeyboardFocus;
        }

        private void WebView_GotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing until the browser engine exists; a failure to take focus is logged rather
        /// than thrown.
        /// </summary>
        public void SetInitialFocus()
        {
            if (WebView != null && WebView.IsInitialized && WebView.CoreWebView2 != null)
            {
                try
                {
                    WebView.Focus();
                }
                catch (Exception ex)
                {
                    _log.Error($"Failed to set focus on WebView. Message: {ex.Message} \n Staktrace: {ex.StackTrace}");
                }
            }
        }

        public WebView2 WebView { get; set; }
        public bool IsVirtualAssistantAvailable
        {
            get => _isVirtualAssistantAvailable;
            set => SetProperty(ref _isVirtualAssistantAvailable, value);
        }

        /// <summary>
        /// A non-success status gives false, and so does any exception, such as a DNS, TLS or
        /// timeout failure.
        /// </summary>
        private async Task<bool> HasInternetAsync()
        {
            try
            {
                var response = await _httpClient.GetAsync(VirtualAssistantUrl);
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it. InitializeAsync and HasInternetAsync
        /// catch every error, so no exception escapes here.
        /// </summary>
        public async void CheckInternet()
        {
            // A WebView whose set-up failed is set up again first. The panel counts as available
            // only when that did not fail and a GET on the assistant URL returns a success status.
            // Network failures yield false.
            if (!_isInitialized && WebView?.IsInitialized == true)
            {
                await InitializeAsync();
            }
            // If the WPF control is not initialized yet, the second term is true, so the probe
            // alone decides. If the control is ready but setup failed again, the result is false
            // even when the probe succeeds.
            IsVirtualAssistantAvailable = await HasInternetAsync() && (_isInitialized || WebView?.IsInitialized != true);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the HttpClient of the reachability probe. After this, WebView is null. Later
        /// calls that dereference it, such as InitializeAsync, would fail, but SetInitialFocus
        /// checks for null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The HTTP client is disposed even when WebView is already null.
            _httpClient.Dispose();
            if (WebView == null) return;

            WebView.GotKeyboardFocus -= WebView_GotKeyboardFocus;
            WebView.Dispose();
            WebView = null;
        }
    }

    /// <summary>
    /// A right-sidebar tab that shows the shared assistant browser while its Id is the active host.
    /// </summary>
    public class VirtualAssistantViewModel : BindableBase, ISuiteWorkspaceRightSidebar, IDisposable
    {
        private readonly IVirtualAssistant _virtualAssistant;
        public object Id { get; }
        
        private readonly Zallevia.ToolSuite.Managers.IMainNavigator _mainNavigator;
        public VirtualAssistantViewModel(IVirtualAssistant virtualAssistant,
            Zallevia.ToolSuite.Managers.IMainNavigator mainNavigator, object id)
        {
            _virtualAssistant = virtualAssistant;
            _mainNavigator = mainNavigator;
            Id = id;
            ToolTip = Zallevia.ToolSuite.Properties.Resources.Suite_VirtualAssistant;
            Icon = ControlIcons.GetIcon("artificial-intelligence_16px");
            _virtualAssistant.PropertyChanged += VirtualAssistantPropertyChanged;
        }

        /// <summary>
        /// Re-raises its own state for any assistant property change. A change of ActiveHostId also
        /// sets the workspace's right-sidebar focus flags, whichever view model was activated.
        /// </summary>
        private void VirtualAssistantPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(IsActive));
            OnPropertyChanged(nameof(Content));
            OnPropertyChanged(nameof(IsVirtualAssistantAvailable));
            if (e.PropertyName == "ActiveHostId")
            {
                var workSpaceViewModel = _mainNavigator?.WorkSpaceViewModel;
                if (workSpaceViewModel != null)
                {
                    workSpaceViewModel.IsRightSidebarFocused = true;
                    workSpaceViewModel.FocusRightSidebar = true;
                }
            }
        }

        public bool IsActive => _virtualAssistant.ActiveHostId == Id;
        
        /// <summary>
        /// Only the active host receives the control, so the single browser element is handed to
        /// one sidebar at a time.
        /// </summary>
        public object Content => IsActive ? _virtualAssistant.WebView : null;
        
        /// <summary>
        /// Each read builds a new command. Running it makes this view model the active host, then
        /// starts an availability check that is not awaited.
        /// </summary>
        public ICommand ActivateCommand => new RelayCommand((o) =>
        {
            _virtualAssistant.ActiveHostId = Id;
            _virtualAssistant.CheckInternet();
        });

        public string Name { get; }
        public object Icon { get; }

        public void SetInitialFocus()
        {
            _virtualAssistant.SetInitialFocus();
        }

        /// <summary>
        /// Nothing in the assistant is reset; only focus is restored.
        /// </summary>
        public void Reset()
        {
            _virtualAssistant.SetInitialFocus();
        }

        /// <summary>
        /// The availability check runs in the background, so focus is requested before its result
        /// is known.
        /// </summary>
        public void Refresh()
        {
            _virtualAssistant.CheckInternet();
            _virtualAssistant.SetInitialFocus();
        }

        public string ToolTip { get; }

        public bool IsVirtualAssistantAvailable => _virtualAssistant.IsVirtualAssistantAvailable;
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the subscription is removed; the assistant is not disposed here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _virtualAssistant.PropertyChanged -= VirtualAssistantPropertyChanged;
        }
    }
}
