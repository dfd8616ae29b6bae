/*
 * Implements the OIDC client's IBrowser with a sign-in window hosting a WebView2 control.
 * InvokeAsync navigates to the start URL and waits on a semaphore. The semaphore is released when
 * a navigation to the end URL is caught or when the window closes. The result is UserCancel unless
 * the end URL was reached, in which case it is Success carrying that URI. A response containing
 * /signoff also clears cookies and the saved login flag.
 */
using IdentityModel.OidcClient.Browser;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using IdentityModel.OidcClient;
using JetBrains.Profiler.Api;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.Views.WebForms
{
    public class WpfEmbeddedBrowser : IBrowser
    {
        private readonly CultureInfo _culture;
        /// <summary>
        /// Replaced on each InvokeAsync call and read by IsBrowserNavigatingToRedirectUri.
        /// </summary>
        BrowserOptions _options;
        /// <summary>
        /// Relative folder under LocalApplicationData that holds the WebView2 user data, including
        /// cookies, so sessions persist between runs.
        /// </summary>
        const string SuiteApplicationDataDirectory = @"Zallevia\WelmeTor";
        public WpfEmbeddedBrowser(CultureInfo culture)
        {
            _culture = culture;
        }

        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            _options = options;
            // Starts at zero, so the wait below blocks until a release comes from the redirect
            // handler or the window closing.
            var semaphoreSlim = new SemaphoreSlim(0, 1);
            // Stays UserCancel when the window is closed before the end URL is reached.
            var result = new BrowserResult
            {
                ResultType = BrowserResultType.UserCancel,
            };
            var signinWindow = new Window
            {
                Width = 800,
                Height = 600,
                Title = Resources.Suite_UserManagment,
                WindowStartupLocation = WindowStartupLocation.CenterScreen //Set Window Opening in Middle of Screen
            };
            signinWindow.Closing += (s, e) =>
            {
                semaphoreSlim.Release();
            };

            var webView = new WebView2();
            var environmentOptions = new CoreWebView2EnvironmentOptions()
                { Language = _culture.TwoLetterISOLanguageName, AdditionalBrowserArguments = "--disable-features=CookiesWithSameSiteMustBeSecure --enable-features=AllowThirdPartyCookies"};
            // A null first argument uses the installed WebView2 runtime. The fixed user data
            // folder gives every instance the same profile and cookies.
            var coreWebView2Environment = await CoreWebView2Environment.CreateAsync(
                null,
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), SuiteApplicationDataDirectory), environmentOptions);
            webView.NavigationStarting += (s, e) =>
            {
                // Cancelling keeps the redirect target from loading, and its full URI, including
                // any query, is returned to the client.
                if (IsBrowserNavigatingToRedirectUri(new Uri(e.Uri)))
                {
                    e.Cancel = true;
                    result = new BrowserResult
                    {
                        ResultType = BrowserResultType.Success,
                        Response = new Uri(e.Uri).AbsoluteUri
                    };
                    semaphoreSlim.Release();
                    signinWindow.Close();
                }
            };

            webView.EnsureCoreWebView2Async(coreWebView2Environment);
            signinWindow.Content = webView;

            signinWindow.Show();
            // CoreWebView2 is null until initialization completes, so the settings and navigation
            // below must follow this await.
            await webView.EnsureCoreWebView2Async();
            webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
            webView.CoreWebView2.Navigate(_options.StartUrl);

            await semaphoreSlim.WaitAsync();
            // A /signoff response deletes all cookies and persists HasSuccessfulLogin as false, so
            // the next sign-in starts without a saved session.
            if (!string.IsNullOrWhiteSpace(result.Response) && result.Response.Contains("/signoff"))
            {
                webView.CoreWebView2.CookieManager.DeleteAllCookies();
                Properties.Settings.Default.HasSuccessfulLogin = false;
                Properties.Settings.Default.Save();
            }
            return result;
        }
        private bool IsBrowserNavigatingToRedirectUri(Uri uri)
        {
            // A plain, culture-sensitive prefix test: an EndUrl ending in /callback also matches
            // that same URL followed by ?code=… or any further path.
            return uri.AbsoluteUri.StartsWith(_options.EndUrl);
        }
    }
}
