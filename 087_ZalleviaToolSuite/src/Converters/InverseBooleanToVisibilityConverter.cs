/*
 * A one-way converter where true gives Collapsed and false gives Visible. ConvertBack throws
 * NotSupportedException, so a binding using this converter cannot write back to its source.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.ToolSuite.Converters
{
    [ValueConversion(typeof(bool), typeof(System.Windows.Visibility))]
    public class InverseBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
                throw new InvalidOperationException("The target must be a Visibility");

            // A direct cast is used here, so a null or non-bool value fails instead of falling
            // back to a default.
            return (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
