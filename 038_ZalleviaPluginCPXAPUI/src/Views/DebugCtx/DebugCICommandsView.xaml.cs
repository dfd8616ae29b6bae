/*
 * Code-behind for a debug page view whose constructor only loads the markup, so the page has no
 * logic of its own here.
 */
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DebugCtx
{
    /// <summary>
    /// Interaction logic for DebugCICommandsView.xaml
    /// </summary>
    public partial class DebugCICommandsView : PageViewBase
    {
        public DebugCICommandsView()
        {
            InitializeComponent();
        }
    }
}
