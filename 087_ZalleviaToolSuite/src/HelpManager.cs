using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using System.Windows.Forms;

namespace Zallevia.ToolSuite
{

	public static class HelpManager
    {
        /// <summary>
        /// The help root is "Help\Zallevia.ToolSuite" beside the executing assembly. The location is
        /// used as a plain file path.
        /// </summary>
        private static readonly string SuiteHelpFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Help", "Zallevia.ToolSuite");
        private const string SuiteHelpFile = "index.html";
        /// <summary>
        /// Keys are navigation uris exactly as passed to ShowHelp (case-sensitive). Values are the
        /// topic ids of the web help.
        /// </summary>
        private static readonly Dictionary<string, string> HelpLinkDictionary = new Dictionary<string, string>
        {
            // Help Context IDs for Backstage in WebHelp
            { @"local:Backstage", "d12387e623.htm" },
            { "tbd", "StartPage" },
            { @"local:Backstage/New", "BackstageNewProject" },
            { @"local:Backstage/Open", "BackstageOpenProject" },
            { @"local:Backstage/Information", "BackstageProjectInfo" },
            { @"local:Backstage/SaveAs", "BackstageSaveAs" },
            { @"local:Backstage/Repositories", "BackstageRepositories" },
            { @"local:Backstage/Optionen", "BackstageOptions" },
            { @"local:Backstage/ExportMultiItemViewModel", "BackstageExport" },
            { @"local:Backstage/ImportMultiItemViewModel", "BackstageImport" },
            { @"local:Backstage/About", "BackstageAbout" },
            { @"local:Backstage/CloseProject", "BackstageCloseProject" },

            // Help Context IDs for Workspace in WebHelp
            { @"local:FixedTabViewModel/WorkSpace", "Workspace" },
            { "tbd1", "WorkspaceNavigator.htm"},
            { "tbd2", "WorkspaceDesigner.htm"},
            { "tbd3", "WorkspaceRightSidebar.htm"},
            { "tbd4", "WorkspaceScanSideBar.htm"},
            { "tbd5", "WorkspaceCatalogSideBar.htm"},
            { "tbd6", "WorkspaceComponentenInfoSideBar.htm"},
            
            
            // Help Context IDs for Scans in WebHelp
            { @"local:FixedTabViewModel/Scanlist", "Scan" },

            // Help Context IDs for Help in WebHelp
            { @"local:FixedTabViewModel/Help", "Help" },
            { @"local:FixedTabViewModel/WorkSpaceRightsidebarCatalog", "Workspace" },

        };
        
        public static void ShowHelp(string navUri)
        {
            Uri uri;
            // Picks the language folder of the UI culture, e.g. "de" gives <root>\de\index.html.
            var suiteHelpUri = System.IO.Path.Combine(SuiteHelpFilePath, System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, SuiteHelpFile);
            // Falls back to the English help when no folder exists for the UI language.
            if (!System.IO.File.Exists(suiteHelpUri))
                suiteHelpUri = System.IO.Path.Combine(SuiteHelpFilePath, "en", SuiteHelpFile);

            // An unknown navUri leaves navNode null, so the index opens without a topic.
            HelpLinkDictionary.TryGetValue(navUri, out var navNode);

            if (navNode != null)
            {
                // For example, the query becomes
                // "?navbar=false&sidebar=true&topic=BackstageSaveAs".
                var param = suiteHelpUri + "?navbar=false&sidebar=true&topic=" + navNode;

                uri = new Uri("html:" + param);
            }
            else uri = new Uri("html:" + suiteHelpUri);

            var defaultBrowserPath = WebBrowserHelp.GetDefaultWebBrowserPath();
            // Nothing opens when no default browser path is found.
            if (!string.IsNullOrWhiteSpace(defaultBrowserPath))
            {
                Process.Start(defaultBrowserPath, "\"file:///" + uri.LocalPath + uri.Query + "\"")?.Dispose();
            }
        }

        //System.Windows.Forms.Help.ShowHelp is missing "NotTopMost" so we extended it to do that
        public static void ShowNonTopMostHelp([System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Form has to be live while showing a help window with a URL")] string url) // help can't be shown without having a parent control which delivers access to the window handle...
            => System.Windows.Forms.Help.ShowHelp(new Form(), url);

        /// <summary>
        /// Same as the single-argument overload, but passes a HelpNavigator command and its
        /// parameter through.
        /// </summary>
        public static void ShowNonTopMostHelp([System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Form has to be live while showing a help window with a URL")] string url, HelpNavigator command, object parameter)
            => System.Windows.Forms.Help.ShowHelp(new Form(), url, command, parameter);
    }
}
