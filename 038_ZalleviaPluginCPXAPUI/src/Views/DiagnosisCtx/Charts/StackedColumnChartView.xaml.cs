/*
 * Plain user control for a stacked column chart that only loads its markup.
 */
using System.Windows.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Charts
{
    /// <summary>
    /// Interaction logic for StackedColumnChartView.xaml
    /// </summary>
    public partial class StackedColumnChartView : UserControl
    {
        public StackedColumnChartView()
        {
            InitializeComponent();
        }
    }
}
