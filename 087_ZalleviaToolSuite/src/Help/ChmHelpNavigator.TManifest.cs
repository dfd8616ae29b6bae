using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Help;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Help
{
    /// <summary>
    ///     Navigator for chm help files. Tries to find the chm file with the given
    ///     name in the help root folder of the tool, in the current UI language
    ///     or else in English.
    /// </summary>
    /// <remarks>
    ///     This class is thread safe. NavigateTo exceptions will be forwarded to the
    ///     providers resulting task.
    /// </remarks>
    public class ChmHelpNavigator<TManifest> : INavigator where TManifest : ToolManifest
    {
        private const string Prefix = "help";
        private const string Seperator = "%2F";
        private const string FilterPrefix = "?f=";
        private readonly HelpTileInformation _helpTileInfo;
        private readonly HelpTileInfoPackV2 _helpTilePackV2;
        private readonly PluginToken<ITool, TManifest> _token;

        /// <summary>
        ///         Creates a new instance of <see cref="ChmHelpNavigator{TManifest}" />.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        ///         If any arguments are not valid.
        /// </exception>
        public ChmHelpNavigator(PluginToken<ITool, TManifest> token)
        {
            if(token == null) throw new ArgumentNullException(nameof(token));

            // The V0.2 key wins when both keys exist; with neither, no help folder is known and
            // navigation never opens a file.
            if(token.PluginMetadata.Metadata.ContainsKey("HelpTile_V0.2"))
            {
                _helpTilePackV2 = JsonConvert.DeserializeObject<HelpTileInfoPackV2>(token.PluginMetadata.Metadata["HelpTile_V0.2"]);
            }
            else if(token.PluginMetadata.Metadata.ContainsKey("HelpTile_V0.1"))
            {
                var helpTileInfo = JsonConvert.DeserializeObject<HelpTileInformation>(token.PluginMetadata.Metadata["HelpTile_V0.1"]);
                _helpTileInfo = helpTileInfo;
            }

            // Assigned after the metadata is read, so a failing deserialization throws from the
            // constructor.
            _token = token;
        }

        /// <inheritdoc />
        public Task NavigateToAsync(Uri helpUri)
        {
            // Off the UI thread the help window is opened through the application's dispatcher,
            // whose thread runs a message loop.
            var dispatcher = System.Windows.Application.Current?.Dispatcher;
            if(dispatcher != null && !dispatcher.CheckAccess())
                return dispatcher.InvokeAsync(() => NavigateTo(helpUri)).Task;

            var completion = new TaskCompletionSource<object>();
            try
            {
                NavigateTo(helpUri);
                completion.SetResult(null);
            }
            catch(Exception ex)
            {
                completion.SetException(ex);
            }
            return completion.Task;
        }

        /// <inheritdoc />
        public virtual void Dispose() { }

        /// <summary>
        /// Runs on the UI thread; exceptions end up in the task returned by NavigateToAsync.
        /// </summary>
        private void NavigateTo(Uri helpUri)
        {
            if(helpUri == null) throw new ArgumentNullException(nameof(helpUri));

            // Only "help:" links are accepted, compared case-insensitively.
            if(!helpUri.Scheme.Equals(Prefix, StringComparison.InvariantCultureIgnoreCase))
                throw new ArgumentException($"A valid help link must start with \"{ Prefix }\".", nameof(helpUri));

            string finalHelpPath = string.Empty;

            if(_helpTilePackV2 != null)
            {
                // Path is base/root/language/file, for example base\Help\de\tool.chm with a German
                // UI culture.
                finalHelpPath = Path.Combine(_token.ManifestBasePath, _helpTilePackV2.HelpRootFolder, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, helpUri.LocalPath);
                if(!File.Exists(finalHelpPath))
                {
                    // English is the fallback when no file exists for the UI language.
                    finalHelpPath = Path.Combine(_token.ManifestBasePath, _helpTilePackV2.HelpRootFolder, "en", helpUri.LocalPath);
                }
            }
            else if(_helpTileInfo != null)
            {
                finalHelpPath = Path.Combine(_token.ManifestBasePath, _helpTileInfo.HelpRootFolder, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, helpUri.LocalPath);
                if(!File.Exists(finalHelpPath))
                {
                    finalHelpPath = Path.Combine(_token.ManifestBasePath, _helpTileInfo.HelpRootFolder, "en", helpUri.LocalPath);
                }
            }

            // A missing file is ignored silently rather than reported as an error.
            if(!File.Exists(finalHelpPath)) return;

            if(string.IsNullOrWhiteSpace(helpUri.Query))
            {
                System.Windows.Forms.Help.ShowHelp(null, finalHelpPath);
            }
            else
            {
                // The query minus "?" names the topic, so "help:tool.chm?page.htm#top" opens
                // page.htm#top inside tool.chm.
                var goTo = helpUri.Query.Replace("?", "");
                if(!string.IsNullOrWhiteSpace(helpUri.Fragment)) goTo += helpUri.Fragment;
                System.Windows.Forms.Help.ShowHelp(null, finalHelpPath, System.Windows.Forms.HelpNavigator.Topic, goTo);
            }
        }
    }
}
