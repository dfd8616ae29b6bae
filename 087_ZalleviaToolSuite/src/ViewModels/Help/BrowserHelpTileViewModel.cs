/*
 * Help tile whose command starts a process for BrowserPath, such as a web address, and disposes
 * the returned Process handle.
 */
using Zallevia.Theme.Infrastructure;
using System.Diagnostics;

namespace Zallevia.ToolSuite.ViewModels.Help
{
    public class BrowserHelpTileViewModel : HelpTileViewModel
    {
        public BrowserHelpTileViewModel()
        {
            OpenHelpCommand = new RelayCommand(o => Process.Start(BrowserPath)?.Dispose());
        }

        public string BrowserPath { get; set; }
    }
}
