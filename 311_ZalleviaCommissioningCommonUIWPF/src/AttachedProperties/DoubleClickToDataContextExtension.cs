/*
 * Attached property that lets a ListView forward mouse double-clicks to its DataContext. When the
 * property is on, each double-click executes the DoubleClickCommand of a DataContext that
 * implements ISupportsDoubleClick, with a null parameter. If the list has no DataContext yet, the
 * double-click handler is attached on the first DataContext change instead.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedProperties
{
    public static class DoubleClickToDataContextExtension
    {
        public static readonly DependencyProperty DelegateToDataContextProperty = DependencyProperty.RegisterAttached(
            "DelegateToDataContext", 
            typeof(bool),
            typeof(DoubleClickToDataContextExtension), 
            new UIPropertyMetadata(false, OnDelegateToDataContextPropertyChanged));

        public static bool GetDelegateToDataContext(DependencyObject dependencyObj)
        {
            return dependencyObj != null && (bool)dependencyObj.GetValue(DelegateToDataContextProperty);
        }

        public static void SetDelegateToDataContext(DependencyObject dependencyObj, bool value)
        {
            dependencyObj?.SetValue(DelegateToDataContextProperty, value);
        }

        private static void OnDelegateToDataContextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only ListView targets are handled; on other elements the value is stored but has no
            // effect.
            if (!(d is ListView listView))
            {
                return;
            }

            // Both handlers are removed first so repeated toggling never leaves duplicate
            // subscriptions; turning the property off stops here with nothing attached.
            listView.MouseDoubleClick -= OnListViewMouseDoubleClick;
            listView.DataContextChanged -= OnListViewDataContextChanged;
            if (!(bool)e.NewValue)
            {
                return;
            }

            if (listView.DataContext != null)
            {
                // The context is read on each double-click, so the current DataContext is used.
                listView.MouseDoubleClick += OnListViewMouseDoubleClick;
            }
            else
            {
                listView.DataContextChanged += OnListViewDataContextChanged;
            }
        }

        private static void OnListViewDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is ListView listView)
            {
                // Removing before adding keeps a single subscription across several DataContext
                // changes; this handler itself stays attached.
                listView.MouseDoubleClick -= OnListViewMouseDoubleClick;
                listView.MouseDoubleClick += OnListViewMouseDoubleClick;
            }
        }

        private static void OnListViewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A DataContext that lacks the interface or has no command makes the double-click do
            // nothing.
            var context = (sender as ListView)?.DataContext as ISupportsDoubleClick;
            context?.DoubleClickCommand?.Execute(null);
        }
    }
}
