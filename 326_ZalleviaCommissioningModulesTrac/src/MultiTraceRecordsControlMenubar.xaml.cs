/*
 * Code-behind for a menu bar control whose constructor only loads its XAML-declared content.
 */
using System.Windows.Controls;

namespace 
    Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class MultiTraceRecordsControlMenuBar : UserControl
    {
        public MultiTraceRecordsControlMenuBar()
        {
            InitializeComponent();
        }
    }
}
