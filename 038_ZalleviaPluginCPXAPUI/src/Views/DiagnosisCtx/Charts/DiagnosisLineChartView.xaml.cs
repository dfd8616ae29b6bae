/*
 * Line chart control whose DisposeManaged is a public method, not an override, so the owner has to
 * call it to dispose the chart surface and drop its reference.
 */
using System.Windows.Controls;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Charts
{
    /// <summary>
    /// Interaction logic for LineChartView.xaml
    /// </summary>
    public partial class DiagnosisLineChartView : UserControl
    {
        public DiagnosisLineChartView()
        {
            InitializeComponent();
        }

        public void DisposeManaged()
        {
            LineChartSurface.Dispose();
            LineChartSurface = null;
        }
    }
}
