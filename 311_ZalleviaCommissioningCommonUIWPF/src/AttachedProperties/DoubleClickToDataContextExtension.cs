using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedProperties
{
    /// <summary>
    /// Passes a ListView double-click to DoubleClickCommand on a DataContext that implements
    /// ISupportsDoubleClick. The command always gets a null parameter.
    /// </summary>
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
            if (!(d is ListView listView))
            {
                return;
            }

            if (listView.DataContext != null)
            {
                // The context is read once, when the handler is attached. The handler keeps using
                // that instance.
                var context = listView.DataContext as ISupportsDoubleClick;
                listView.MouseDoubleClick += (_, __) =>
                {
                    // If the DataContext doesn't implement the interface or has no command, the
                    // double-click does nothing.
                    context?.DoubleClickCommand?.Execute(null);
                };
            }
            else
            {
                // With no DataContext yet, the handler is attached once a DataContext is set.
                listView.DataContextChanged += (sender, args) =>
                {
                    var context = listView.DataContext as ISupportsDoubleClick;
                    listView.MouseDoubleClick += (_, __) =>
                    {
                        context?.DoubleClickCommand?.Execute(null);
                    };
                };
            }
        }
    }
}
