using Zallevia.Theme.Infrastructure;
using System.Diagnostics;

namespace Zallevia.ToolSuite.ViewModels.Help
{
    public class HtmlHelpTitleViewModel : HelpTileViewModel
    {
        public HtmlHelpTitleViewModel()
        {
            OpenHelpCommand = new RelayCommand(o =>
            {
                if (string.IsNullOrWhiteSpace(HtmlPath))
                {
                    return;
                }

                var uri = new System.Uri("html:" + HtmlPath);
                var browser = WebBrowserHelp.GetDefaultWebBrowserPath();
                if (string.IsNullOrWhiteSpace(browser))
                {
                    return;
                }

                // The quotes keep a path with spaces as one browser argument.
                Process.Start(browser, @"""file:///" + uri.LocalPath + uri.Query + @"""")?.Dispose();
            });
        }

        public string HtmlPath { get; set; }
    }
}
