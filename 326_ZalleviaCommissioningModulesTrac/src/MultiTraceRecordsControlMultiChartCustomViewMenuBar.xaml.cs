/*
 * Code-behind for a menu bar control; construction just calls InitializeComponent to build the
 * XAML-declared visual tree.
 */
using System.Windows.Controls;

namespace 
    Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class MultiTraceRecordsControlMultiChartCustomViewMenuBar : UserControl
    {
        public MultiTraceRecordsControlMultiChartCustomViewMenuBar()
        {
            InitializeComponent();
        }
    }
}
