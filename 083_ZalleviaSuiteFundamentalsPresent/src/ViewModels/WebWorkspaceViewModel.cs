/*
 * Wraps one WebView2 browser for a web workspace and exposes it as a browser control with
 * navigation commands. The constructor only creates the control. InitializeAsync then subscribes
 * to its Initialized event, takes the workspace's browser id, creates the WebView2 environment and
 * registers the instance with the browser control manager. When WPF raises Initialized, the core
 * is created with that environment, developer tools are turned off and the start URL, or failing
 * that the start HTML, is loaded, after which IsBrowserInitialized turns true. Navigation calls
 * from any thread are marshalled to the UI thread captured at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.Core.Managers.Web;
using log4net;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Zallevia.Plugin.Hosting;
using Zallevia.ToolSuite.SDK.Threading;
using System.IO;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    public class WebWorkspaceViewModel : IWebBrowserControl, IDisposable, INotifyPropertyChanged
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(WebWorkspaceViewModel));

        private readonly IWebWorkspace _webWorkspace;
        /// <summary>
        /// Relative path below the local application data folder; InitializeAsync appends the
        /// WebView2 subfolder to it.
        /// </summary>
        private const string SuiteApplicationDataDirectory = "Zallevia\\Zallevia Automation Suite";

        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private WebView2 _browser;
        private bool _isBrowserInitialized;
        private CoreWebView2Environment _coreWebViewEnvironment;

        public WebWorkspaceViewModel(IWebWorkspace webWorkspace, ToolObjects toolObjects, bool showConnectionDashboard)
        {
            _webWorkspace = webWorkspace;

            IsConnectionDashboardShown = showConnectionDashboard;
            StartUrl = webWorkspace.StartUrl;
            Browser = new WebView2();
        }

        public async System.Threading.Tasks.Task InitializeAsync()
        {
            _logger.Info($"Browser {BrowserId} is created with StartUrl: {StartUrl ?? "<null>"}");

            // Events
            Browser.Initialized += BrowserOnInitialized;
            BrowserId = _webWorkspace.BrowserId;

            // All workspaces share one WebView2 user data folder under the user's local application data
            // folder, so cookies and cache are shared among them.
            var userDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    SuiteApplicationDataDirectory, "WebContextWebView2");
            // Kept so that every EnsureCoreWebView2Async call in this class uses the same
            // environment and user data folder.
            _coreWebViewEnvironment = await CoreWebView2Environment.CreateAsync(null, userDataFolder);

            // This registration and both event subscriptions are undone in Dispose.
            WebBrowserControlManager.Instance.RegisterWebBrowserControl(this);

            Browser.PreviewKeyDown += Browser_PreviewKeyDown;
        }

#pragma warning disable S4275  // Methods should delegate to properties only when semantically acceptable
        public Guid BrowserId { get; private set; }
#pragma warning restore S4275  // Methods should delegate to properties only when semantically acceptable

#pragma warning disable S4275  // Methods should delegate to properties only when semantically acceptable
        public string StartUrl { get; }
#pragma warning restore S4275  // Methods should delegate to properties only when semantically acceptable

#pragma warning disable S4275  // Methods should delegate to properties only when semantically acceptable
        public bool IsConnectionDashboardShown { get; }
#pragma warning restore S4275  // Methods should delegate to properties only when semantically acceptable

        public bool IsBrowserInitialized
        {
            get => _isBrowserInitialized;
            set => SetField(ref _isBrowserInitialized, value);
        }

        public WebView2 Browser
        {
            get => _browser;
            private set => SetField(ref _browser, value);
        }

        /// <summary>
        /// Each navigation command is posted to the UI thread when called from elsewhere, so the
        /// call may return before the browser acts; Back and Forward do nothing when there is no
        /// history in that direction.
        /// </summary>
        public void GoBack()
        {
            InvokeAsyncIfRequired(() =>
            {
                if (Browser.CanGoBack)
                {
                    Browser.GoBack();
                }
            });
        }

        public void GoForward()
        {
            InvokeAsyncIfRequired(() =>
            {
                if (Browser.CanGoForward)
                {
                    Browser.GoForward();
                }
            });
        }

        public void Reload()
        {
            InvokeAsyncIfRequired(() =>
            {
                Browser.Reload();
            });
        }

        public void Stop()
        {
            InvokeAsyncIfRequired(() =>
            {
                Browser.Stop();
            });
        }

        public void SetUrl(string url)
        {
            // Only absolute URIs pass. A relative value such as "help/index.html" parses but fails
            // IsAbsoluteUri, so it is only logged.
            if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out Uri uri)
                &&
                uri.IsAbsoluteUri)
            {
                InvokeAsyncIfRequired(async () =>
                {
                    // Waits asynchronously on the UI thread until the core is ready, since Navigate
                    // throws while CoreWebView2 is null.
                    await Browser.EnsureCoreWebView2Async(_coreWebViewEnvironment);
                    Browser.CoreWebView2.Navigate(url);
                });
            }
            else
            {
                _logger.Error("URL value is invalid: " + url);
            }
        }

        public void SetHtml(string html)
        {
            // The HTML is not checked; it is loaded once the core exists.
            InvokeAsyncIfRequired(async () =>
            {
                await Browser.EnsureCoreWebView2Async(_coreWebViewEnvironment);
                Browser.NavigateToString(html);
            });
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<BrowserStateChangedEventArgs> BrowserStateChanged;
        public event EventHandler<BrowserInitializedChangedEventArgs> BrowserInitializedChanged;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the same cleanup whatever the flag: it detaches both handlers, deregisters from the
        /// manager and disposes the WebView2 control.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Browser.Initialized -= BrowserOnInitialized;
            Browser.PreviewKeyDown -= Browser_PreviewKeyDown;
            WebBrowserControlManager.Instance.DeregisterWebBrowserControl(this);
            Browser.Dispose();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the new value equals the old one by the default
        /// comparer. Otherwise it stores the value and raises PropertyChanged with the caller's
        /// property name, so setting IsBrowserInitialized to true twice notifies only once.
        /// </summary>
        protected bool SetField<T>(ref T field,
            T value,
            [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Runs the action at once on the UI thread; from any other thread it queues the action
        /// with InvokeAsync and returns without waiting.
        /// </summary>
        private void InvokeAsyncIfRequired(Action action)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(action);
            }
            else
            {
                action.Invoke();
            }
        }

        private void BrowserOnInitialized(object sender, EventArgs e)
        {
            // The event handler cannot await, so the task is started here and passed to
            // ApplyExceptionHandler.
            BrowserOnInitializedAsync().ApplyExceptionHandler();
        }

        private async System.Threading.Tasks.Task BrowserOnInitializedAsync()
        {
            await Browser.EnsureCoreWebView2Async(_coreWebViewEnvironment);

            Browser.CoreWebView2.Settings.AreDevToolsEnabled = false;

            // show start url
            if (!string.IsNullOrWhiteSpace(StartUrl)) 
            {
                Browser.Source = new Uri(StartUrl);
            }

            if (string.IsNullOrWhiteSpace(StartUrl) &&
                !string.IsNullOrWhiteSpace(_webWorkspace.StartHtml))
            {
                try
                {
                    Browser.NavigateToString(_webWorkspace.StartHtml);
                }
                catch (Exception ex)
                {
                    _logger.Error("Exception navigating to html", ex);
                }
            }

            // Raises PropertyChanged through SetField once navigation has been started.
            IsBrowserInitialized = true;
        }

        private void Browser_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F1 is forwarded to the shared KeyAggregator with no modifiers and marked handled, so
            // the browser does not process it itself.
            if (e.Key == Key.F1)
            {
                var keyAggregator = KeyAggregator.Instance;
                keyAggregator.RaiseKeyDown(e.Key, ModifierKeys.None);
                e.Handled = true;
            }
        }
    }
}
