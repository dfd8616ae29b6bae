using System;
using System.Collections;
using System.Windows.Controls;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListViewMultiSelectWithItemsClickControl
{
    // WizardListViewModelMultiSelectSelectedItemsBehavior keeps a wizard list's selected items and this list view's
    // selection in step (settable SelectedItems, change event).

    public class ListViewMultiSelectWithItemsClickControl : ListView
    {
        public ListViewMultiSelectWithItemsClickControl()
        {
            SelectionMode = SelectionMode.Multiple;
            SelectionChanged += (sender, e) => SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedItemsChanged;

        public new IList SelectedItems
        {
            get => base.SelectedItems;
            set => SetSelectedItems(value);
        }
    }
}
