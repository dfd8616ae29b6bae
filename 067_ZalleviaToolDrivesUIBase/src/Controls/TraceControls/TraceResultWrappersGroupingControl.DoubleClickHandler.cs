// The list items' MouseDoubleClick setter in TraceResultWrappersGroupingControl.xaml: a double-click on a row opens or
// closes it, as the expand and collapse commands do for all rows.
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;

namespace Zallevia.Tool.Drives.UIBase.Controls.TraceControls
{
    public partial class TraceResultWrappersGroupingControl
    {
        private void HandleDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListViewItem listViewItem && listViewItem.Content is TraceResultContentItemWrapper item)
            {
                item.IsExpanded = !item.IsExpanded;
                e.Handled = true;
                InValidateCommandCanExecutes();
            }
        }
    }
}
