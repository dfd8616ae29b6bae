/*
 * Turns a one-based tree depth into a left indent for bound rows, 12 units per level beyond the
 * first, with a fixed top margin of 1.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace Zallevia.DeviceServices.View.Converter
{
    public class DepthToMarginConverter : IValueConverter
    {
        private const double IndentSize = 12.0;

        public object Convert(object o, Type type,
                              object parameter, CultureInfo culture)
        {
            // Depth 1 gives left 0, and depth 3 gives (3 - 1) * 12 = 24. Null is treated like
            // depth 1, while a boxed non-int value fails the unboxing cast.
            return (o == null) ? new Thickness(0, 1, 0, 0) : new Thickness(0 + ((int)o - 1) * IndentSize, 1, 0, 0);
        }

        public object ConvertBack(object o, Type type,
                                  object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
