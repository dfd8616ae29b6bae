/*
 * Keeps a separate header ScrollViewer horizontally aligned with a ListView's own inner
 * ScrollViewer. Init hooks changes to ItemsSource and to the item collection, and each of these
 * re-runs InitScrollViewer to attach ScrollChanged to the inner viewer. This matters because that
 * viewer can only be found once the list has items and a visual tree. Each scroll then copies the
 * list's HorizontalOffset to HeaderScrollViewer. Init runs on attach and whenever
 * HeaderScrollViewer changes, and it does nothing until both the list and the header viewer are
 * present.
 */
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Commissioning.Common.UI.WPF.Behaviors
{
    [ExcludeFromCodeCoverage]
    public class HorizontalHeaderScrollBehavior : Behavior<ListView>
    {
        public static readonly DependencyProperty HeaderScrollViewerProperty = DependencyProperty.Register(
            "HeaderScrollViewer", typeof(ScrollViewer), typeof(HorizontalHeaderScrollBehavior), new PropertyMetadata(default(ScrollViewer), PropertyChangedCallback));

        public ScrollViewer HeaderScrollViewer
        {
            get { return (ScrollViewer)GetValue(HeaderScrollViewerProperty); }
            set { SetValue(HeaderScrollViewerProperty, value);}
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            Init(HeaderScrollViewer);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            // Undoes the ItemsSource and collection subscriptions made in Init, then removes the
            // ScrollChanged one if the inner viewer can still be found.
            System.ComponentModel.TypeDescriptor.GetProperties(AssociatedObject)["ItemsSource"]
                .RemoveValueChanged(AssociatedObject, CollectionChanged);
            ((INotifyCollectionChanged)AssociatedObject.Items).CollectionChanged -= CollectionChanged;
            var scrollViewer = GetScrollViewerFromListView(AssociatedObject);
            if (scrollViewer != null)
                scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
        }

        private static void PropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            (dependencyObject as HorizontalHeaderScrollBehavior)?.Init(dependencyPropertyChangedEventArgs.NewValue as ScrollViewer);
        }

        private void Init(ScrollViewer scrollViewer)
        {
            if (AssociatedObject == null || scrollViewer == null) return;
        
            var dpd = System.ComponentModel.TypeDescriptor.GetProperties(AssociatedObject)["ItemsSource"];
            // Removing before adding keeps a single handler, because Init can run several times:
            // once on attach and again each time HeaderScrollViewer is set.
            dpd.RemoveValueChanged(AssociatedObject, CollectionChanged);
            dpd.AddValueChanged(AssociatedObject, CollectionChanged);
            // The cast relies on ItemCollection implementing INotifyCollectionChanged; it catches
            // items that appear after the source was set.
            var items = (INotifyCollectionChanged)AssociatedObject.Items;
            items.CollectionChanged -= CollectionChanged;
            items.CollectionChanged += CollectionChanged;
            InitScrollViewer();
        }

        private void CollectionChanged(object sender, System.EventArgs eventArgs)
        {
            InitScrollViewer();
        }

        private void InitScrollViewer()
        {
            var scrollViewer = GetScrollViewerFromListView(AssociatedObject);
            if (scrollViewer == null) return;

            // CollectionChanged can fire many times, so without the removal each change would add
            // another handler and the header would be scrolled repeatedly per scroll.
            scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
            scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null) return;

            // UpdateLayout lays the header out at the new offset immediately rather than waiting
            // for the next layout pass.
            HeaderScrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset);
            HeaderScrollViewer.UpdateLayout();
        }

        private ScrollViewer GetScrollViewerFromListView(ListView listView)
        {
            try
            {
                // An empty list yields null here, so hooking waits until a later CollectionChanged
                // reports items.
                if (listView.Items.Count == 0) return null;
                if (VisualTreeHelper.GetChildrenCount(listView) <= 0) return null;
                // Expects the template's first visual child to be a Decorator, such as a Border,
                // whose Child is the ScrollViewer; any other template shape, or any exception,
                // gives null.
                return (VisualTreeHelper.GetChild(listView, 0) as Decorator)?.Child as ScrollViewer;
            }
            catch
            {
                return null;
            }
        }
    }
}
