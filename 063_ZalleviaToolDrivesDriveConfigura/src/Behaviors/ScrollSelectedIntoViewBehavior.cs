/*
 * Keeps a ListView's selected item scrolled into view, both on each selection change and once when
 * the list first becomes visible. A selection change queues the scroll on the dispatcher after a
 * layout pass. The visibility handler polls IsLoaded from a background task every 10 ms, then
 * scrolls on the UI thread and unsubscribes itself, so only the first time the list is shown
 * triggers it. Exceptions thrown by ScrollIntoView are swallowed in both paths.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Zallevia.Tool.Drives.DriveConfiguration.Behaviors
{
    public class ScrollSelectedIntoViewBehavior : Behavior<ListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.IsVisibleChanged += ScrollToSelection;
            AssociatedObject.SelectionChanged +=  AssociatedObjectOnSelectionChanged;
        }

        private void AssociatedObjectOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            if (sender is ListView && AssociatedObject.SelectedItem != null)
            {
                // BeginInvoke runs the scroll after the current selection change has been handled,
                // so the selection is checked again inside because it may have been cleared in
                // between.
                AssociatedObject.Dispatcher?.BeginInvoke(new Action(() =>
                {
                    // Forcing a layout pass first lets ScrollIntoView work against the list's
                    // current items and layout.
                    AssociatedObject.UpdateLayout();
                    if (AssociatedObject.SelectedItem != null)
                    {
                        if (AssociatedObject?.Items.Count > 0)
                        {
                            try
                            {
                                AssociatedObject.ScrollIntoView(AssociatedObject.SelectedItem);
                            }
                            catch (ArgumentOutOfRangeException) { } //Ignore (probally a threads timing problem - not strictly specified )
                            catch (Exception) { //Ignore - just in case}
                            }
                        }
                    }
                }));
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            // Both handlers are removed here; the visibility handler may already have removed
            // itself after its first scroll.
            AssociatedObject.SelectionChanged -= AssociatedObjectOnSelectionChanged;
            AssociatedObject.IsVisibleChanged -= ScrollToSelection;
        }

        private void ScrollToSelection(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to visible (NewValue true) starts the scroll, and becoming hidden is
            // ignored.
            if (!Equals(e.NewValue, true))
                return;

            bool isLoaded = false;
            // IsLoaded is read through the dispatcher, and a missing AssociatedObject counts as
            // loaded so that the wait loop below ends.
            this.Dispatcher?.Invoke(() => { isLoaded = AssociatedObject?.IsLoaded ?? true; });

            // The wait runs on a thread-pool task so the UI thread is not blocked. Each pass
            // blocks that task for 10 ms and then goes back to the dispatcher for a fresh IsLoaded
            // value.
            System.Threading.Tasks.Task.Run(() =>
                {
                    while (!isLoaded)
                    {
                        System.Threading.Tasks.Task.Delay(10).Wait();
                        this.Dispatcher?.Invoke(() => { isLoaded = AssociatedObject?.IsLoaded ?? true; });
                    }

                    this.Dispatcher?.Invoke(() =>
                    {
                        var selected = AssociatedObject?.SelectedItem;
                        if (selected != null)
                        {
                            if (AssociatedObject?.Items.Count > 0)
                            {
                                try
                                {
                                    AssociatedObject.ScrollIntoView(selected);
                                }
                                catch (ArgumentOutOfRangeException) {} //Ignore (probally a threads timing problem - not strictly specified )
                                catch (Exception) { //Ignore - just in case}
                                }
                            }
                        }

                        // Removing the handler here makes this a single scroll for each
                        // attachment, however often visibility changes later.
                        if (AssociatedObject != null)
                            AssociatedObject.IsVisibleChanged -= ScrollToSelection;
                    });
                }
            );
        }

        /// <summary>
        /// Depth-first search of the children of parent for the first descendant of type T,
        /// checking each child before its own subtree. It returns null when there is no match, for
        /// example when parent has no visual children.
        /// </summary>
        private T GetVisualChild<T>(DependencyObject parent) where T : Visual
        {
            T child = default(T);

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
    }
}
