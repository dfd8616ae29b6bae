/*
 * Opens compiled HTML Help files named by "help" scheme links. The constructor reads the tool
 * manifest's help tile metadata once, preferring the V0.2 entry over V0.1, and captures the
 * creating thread's UI context. NavigateToAsync queues NavigateTo on that UI thread. NavigateTo
 * builds the file path from the manifest folder, the help root folder, a language folder and the
 * link's local path, then shows either the whole file or one topic chosen by the query.
 */
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zallevia.ToolSuite.Help
{
    public class ChmHelpNavigator : INavigator
    {
        private readonly string _manifestBasePath;

        private const string Prefix = "help";

        /// <summary>
        /// At most one of these two is set: V0.1 is read only when V0.2 is absent, and with neither
        /// entry both stay null.
        /// </summary>
        private readonly HelpTileInformation? _helpTileInfo;
        private readonly HelpTileInfoPackV2? _helpTilePackV2;
        private readonly UIContext _uiContext;

        public ChmHelpNavigator(IToolToken token)
        {
            // Captured at construction so that navigation always runs on this thread, whichever
            // thread calls NavigateToAsync.
            _uiContext = UIContext.FromCurrentThread();
            ToolManifest toolManifest = token.Manifest;
            _manifestBasePath = token.ManifestBasePath;

            if (toolManifest.Metadata.ContainsKey("HelpTile_V0.2"))
            {
                _helpTilePackV2 = JsonConvert.DeserializeObject<HelpTileInfoPackV2>(toolManifest.Metadata["HelpTile_V0.2"]);
            }
            else if (toolManifest.Metadata.ContainsKey("HelpTile_V0.1"))
            {
                _helpTileInfo = JsonConvert.DeserializeObject<HelpTileInformation>(toolManifest.Metadata["HelpTile_V0.1"]);
            }
        }

        public Task NavigateToAsync(Uri helpUri)
        {
            return _uiContext.Dispatcher.InvokeAsync(() => NavigateTo(helpUri)).Task;
        }

        private void NavigateTo(Uri helpUri)
        {
            if (helpUri == null)
                throw new ArgumentNullException(nameof(helpUri));

            if (!helpUri.Scheme.Equals(Prefix, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ArgumentException($"A valid help link must start with \"{Prefix}\".", nameof(helpUri));
            }

            // Stays empty when no help metadata was loaded, so the existence check below fails and
            // nothing is shown.
            var chmPath = string.Empty;

            if (_helpTilePackV2 is not null)
            {
                // Looks first in the folder named after the current UI language, e.g. culture
                // de-DE gives the "de" folder, and falls back to the "en" folder when that file is
                // missing.
                chmPath = Path.Combine(_manifestBasePath, _helpTilePackV2.HelpRootFolder, System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, helpUri.LocalPath);
                if (!File.Exists(chmPath))
                    chmPath = Path.Combine(_manifestBasePath, _helpTilePackV2.HelpRootFolder, "en", helpUri.LocalPath);
            }
            else if (_helpTileInfo is not null)
            {
                chmPath = Path.Combine(_manifestBasePath, _helpTileInfo.HelpRootFolder, System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, helpUri.LocalPath);
                if (!File.Exists(chmPath))
                    chmPath = Path.Combine(_manifestBasePath, _helpTileInfo.HelpRootFolder, "en", helpUri.LocalPath);
            }

            // If the file is in neither language folder, the call ends silently and raises no
            // error.
            if (!File.Exists(chmPath))
                return;

            if (string.IsNullOrWhiteSpace(helpUri.Query))
            {
                System.Windows.Forms.Help.ShowHelp(null, chmPath);
            }
            else
            {
                // Removes every '?' and then adds the fragment, e.g. query "?intro.htm" with
                // fragment "#setup" gives the topic "intro.htm#setup".
                var topic = helpUri.Query.Replace("?", "");

                if (!string.IsNullOrWhiteSpace(helpUri.Fragment))
                {
                    topic += helpUri.Fragment;
                }

                System.Windows.Forms.Help.ShowHelp(null, chmPath, HelpNavigator.Topic, topic);
            }
        }
    }
}
