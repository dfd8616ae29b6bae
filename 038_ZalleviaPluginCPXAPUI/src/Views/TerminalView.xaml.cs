using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views
{
    /// <summary>
    /// The terminal page: the terminal control bound to the terminal view model, with the module configuration commands.
    /// </summary>
    public partial class TerminalView : PageViewBase
    {
        public TerminalView()
        {
            InitializeComponent();
        }
    }
}
