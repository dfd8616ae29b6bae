/*
 * Base user control with one handler that selects a list view item whenever it gets keyboard
 * focus, so focus and selection move together.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.UIBase
{
    public abstract class BaseControl : UserControl
    {
        protected void SelectCurrentItem(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Other senders are ignored; the item is only ever selected here, never deselected.
            if (sender is ListViewItem lvi)
                lvi.IsSelected = true;
        }
    }
}
