/*
 * Code-behind for another menu bar control that only builds its XAML-declared content when
 * constructed.
 */
using System.Windows.Controls;

namespace 
    Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class MultiTraceRecordsControlMultiChartMenuBar : UserControl
    {
        public MultiTraceRecordsControlMultiChartMenuBar()
        {
            InitializeComponent();
        }
    }
}
