/*
 * Defines the NavigationKey string as an attached property, with the static Set and Get accessors
 * XAML needs to use it on any UIElement. No default metadata is given, so an element that never
 * had a key set reads null.
 */
namespace Zallevia.ToolSuite.Controls
{
    using System.Windows;

    public sealed class NavigationKeyAttachtedProperty
    {
        public static readonly DependencyProperty NavigationKeyProperty = DependencyProperty.RegisterAttached("NavigationKey", typeof(string), typeof(NavigationKeyAttachtedProperty));
        
        public static void SetNavigationKey(UIElement element, string value)
        {
            element.SetValue(NavigationKeyProperty, value);
        }

        public static string GetNavigationKey(UIElement element)
        {
            return (string)element.GetValue(NavigationKeyProperty);
        }
    }
}
