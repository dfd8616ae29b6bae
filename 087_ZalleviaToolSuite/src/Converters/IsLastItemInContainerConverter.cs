/*
 * Multi-value converter that reports whether an item container is the last item of its
 * ItemsControl. Only values[0] is read. The other bound values are ignored, but any change to them
 * makes the binding call Convert again.
 */
namespace Zallevia.ToolSuite.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    public class IsLastItemInContainerConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The first value must be the container itself; any other type makes the cast throw.
            var dependencyObject = (DependencyObject)values[0];
            // Gives null when the object is not a generated container, and the result is then
            // false.
            var itemsControl = ItemsControl.ItemsControlFromItemContainer(dependencyObject);
            // With three items, the container at index 2 yields true. A container the generator
            // does not know gives -1, which matches only when Items is empty.
            return itemsControl != null && itemsControl.ItemContainerGenerator.IndexFromContainer(dependencyObject) == itemsControl.Items.Count - 1;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
