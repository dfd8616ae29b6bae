/*
 * Code-behind for a debug measurement page view whose constructor only loads the markup and adds
 * no logic.
 */
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DebugCtx
{
    /// <summary>
    /// Interaction logic for DebugVoltageMeasurementView.xaml
    /// </summary>
    public partial class DebugVoltageMeasurementView : PageViewBase
    {
        public DebugVoltageMeasurementView()
        {
            InitializeComponent();
        }
    }
}
