/*
 * Code-behind for an overview page view whose constructor only loads the markup and adds no
 * further logic.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Charts
{
    /// <summary>
    /// Interaction logic for OverviewView.xaml
    /// </summary>
    public partial class OverviewView : PageViewBase
    {
        public OverviewView()
        {
            InitializeComponent();
        }
    }
}
