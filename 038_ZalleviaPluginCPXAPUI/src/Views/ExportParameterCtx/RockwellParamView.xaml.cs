/*
 * Code-behind for a parameter export page built on PageViewBase, with no logic beyond loading its
 * XAML in the constructor.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ExportParameterCtx
{
    /// <summary>
    /// Interaction logic for RockwellParamView.xaml
    /// </summary>
    public partial class RockwellParamView : PageViewBase
    {
        public RockwellParamView()
        {
            InitializeComponent();
        }
    }
}
