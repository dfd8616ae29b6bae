/*
 * Each time the attached element's IsVisible flips, its DataContext is set to null and then
 * restored, so bindings beneath it read their source again. The handler first notes whether
 * DataContext was set locally. A local value is put back as it was, while an inherited one is
 * cleared so that inheritance resumes instead of being pinned as a local value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Commissioning.Common.UI.WPF.Behaviors
{
    [ExcludeFromCodeCoverage]
    public class IsVisibleChangedUpdateDataContextBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.IsVisibleChanged += AssociatedObject_IsVisibleChanged;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.IsVisibleChanged -= AssociatedObject_IsVisibleChanged;
            base.OnDetaching();
        }

        private static void AssociatedObject_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var frameworkElement = sender as FrameworkElement;
            if (frameworkElement == null) return;

            var tmp = frameworkElement.DataContext;
            var hasLocalValue = frameworkElement.ReadLocalValue(FrameworkElement.DataContextProperty) != DependencyProperty.UnsetValue;
            frameworkElement.DataContext = null;
            if (hasLocalValue) frameworkElement.DataContext = tmp;
            else frameworkElement.ClearValue(FrameworkElement.DataContextProperty);
        }
    }
}
