/*
 * Scrolls a ListView to its selected item after each selection change that leaves an item
 * selected.
 */
using System;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class ScrollIntoViewForListView : Behavior<ListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.SelectionChanged += SelectionChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.SelectionChanged -= SelectionChanged;
        }

        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView)
            {
                var listView = sender as ListView;

                if (listView.SelectedItem != null)
                {
                    // The scroll is deferred through the dispatcher so layout includes the new
                    // selection. The selected item is checked again because it may have been
                    // cleared before the delegate runs.
                    listView.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        listView.UpdateLayout();

                        if (listView.SelectedItem != null)
                            listView.ScrollIntoView(listView.SelectedItem);
                    }));
                }
            }
        }
    }
}
