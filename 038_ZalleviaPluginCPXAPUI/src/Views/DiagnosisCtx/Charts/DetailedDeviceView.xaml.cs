/*
 * Page view with three chart controls whose teardown extends the base page disposal. Base cleanup
 * runs first, then each chart's own DisposeManaged, and then the three chart references are
 * cleared so the page no longer holds them.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Charts
{
    /// <summary>
    /// Interaction logic for DetailedDeviceView.xaml
    /// </summary>
    public partial class DetailedDeviceView : PageViewBase
    {
        public DetailedDeviceView()
        {
            InitializeComponent();
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            CrcChart.DisposeManaged();
            EvmChart.DisposeManaged();
            VoltageChart.DisposeManaged();
            CrcChart = null;
            EvmChart = null;
            VoltageChart = null;
        }
    }
}
