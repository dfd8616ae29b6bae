/*
 * Opens HTML help pages named by "html" scheme links. It uses the same manifest lookup as the CHM
 * navigator: V0.2 help tile metadata is preferred over V0.1, and the UI context is captured when
 * the navigator is built. NavigateToAsync marshals to that context. NavigateTo resolves the page
 * under a language folder with an "en" fallback. A link without a query is passed to the Windows
 * Forms help viewer. A link with a query is opened in the default web browser, so that the query
 * reaches the page.
 */
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Help
{
    internal class HtmlNavigator : INavigator
    {
        private readonly string _manifestBasePath;

        private const string Prefix = "html";

        private readonly HelpTileInformation? _helpTileInfo;
        private readonly HelpTileInfoPackV2? _helpTilePackV2;
        private readonly UIContext _uiContext;

        public HtmlNavigator(IToolToken token)
        {
            _uiContext = UIContext.FromCurrentThread();
            ToolManifest toolManifest = token.Manifest;
            _manifestBasePath = token.ManifestBasePath;

            // Checks V0.2 first, so a manifest that carries both entries is read only as V0.2.
            if (toolManifest.Metadata.TryGetValue("HelpTile_V0.2", out var helpFileInfo))
            {
                _helpTilePackV2 = JsonConvert.DeserializeObject<HelpTileInfoPackV2>(helpFileInfo);
            }
            else if (toolManifest.Metadata.TryGetValue("HelpTile_V0.1", out var helpFileInfo2))
            {
                _helpTileInfo = JsonConvert.DeserializeObject<HelpTileInformation>(helpFileInfo2);
            }
        }

        public Task NavigateToAsync(Uri helpUri)
        {
            return _uiContext.Dispatcher.InvokeAsync(() => NavigateTo(helpUri)).Task;
        }

        private void NavigateTo(Uri htmlUri)
        {
            if (htmlUri == null)
                throw new ArgumentNullException(nameof(htmlUri));

            if (!htmlUri.Scheme.Equals(Prefix, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ArgumentException($"A valid help link must start with \"{Prefix}\".", nameof(htmlUri));
            }

            var htmlPath = string.Empty;

            if (_helpTilePackV2 is not null)
            {
                // Tries the current UI language's two-letter folder first, then "en".
                htmlPath = Path.Combine(_manifestBasePath, _helpTilePackV2.HelpRootFolder, System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, htmlUri.LocalPath);
                if (!File.Exists(htmlPath))
                    htmlPath = Path.Combine(_manifestBasePath, _helpTilePackV2.HelpRootFolder, "en", htmlUri.LocalPath);
            }
            else if (_helpTileInfo is not null)
            {
                htmlPath = Path.Combine(_manifestBasePath, _helpTileInfo.HelpRootFolder, System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, htmlUri.LocalPath);
                if (!File.Exists(htmlPath))
                    htmlPath = Path.Combine(_manifestBasePath, _helpTileInfo.HelpRootFolder, "en", htmlUri.LocalPath);
            }

            // When no metadata is loaded or neither language folder has the file, the call returns
            // without any message.
            if (!File.Exists(htmlPath))
                return;

            if (string.IsNullOrWhiteSpace(htmlUri.Query))
            {
                System.Windows.Forms.Help.ShowHelp(null, htmlPath);
            }
            else
            {
                var browserPath = WebBrowserHelp.GetDefaultWebBrowserPath();
                if (!string.IsNullOrWhiteSpace(browserPath))
                {
                    // The process handle is released at once and the browser is not tracked. When
                    // no default browser path is found, nothing opens.
                    Process.Start(browserPath, "\"file:///" + htmlPath + htmlUri.Query + "\"")?.Dispose();
                }
            }
        }
    }
}
