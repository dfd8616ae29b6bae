/*
 * Help tile that opens the compiled help file at ChmPath through HelpManager, at the topic named
 * by Page when Page is set and otherwise at the file's start.
 */
using Zallevia.Theme.Infrastructure;
using System.Windows.Forms;

namespace Zallevia.ToolSuite.ViewModels.Help
{
    public class ChmHelpTileViewModel : HelpTileViewModel
    {
        public ChmHelpTileViewModel()
        {
            OpenHelpCommand = new RelayCommand(o =>
            {
                if (!string.IsNullOrWhiteSpace(Page))
                {
                    var tmpKey = Page;
                    if (!string.IsNullOrWhiteSpace(Bookmark))
                    {
                        // For example, Page "setup.htm" with Bookmark "net" opens the topic
                        // "setup.htm#net".
                        tmpKey += "#" + Bookmark;
                    }

                    HelpManager.ShowNonTopMostHelp(ChmPath, HelpNavigator.Topic, tmpKey);
                }
                else
                {
                    HelpManager.ShowNonTopMostHelp(ChmPath);
                }
            });
        }

        public string ChmPath { get; set; }
    }
}
