/*
 * Value converter that negates a bool both ways, so one bound flag can drive its opposite; a null
 * value fails the unboxing cast, and a non-bool value throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.Parameter.Views
{
    [ValueConversion(typeof (bool), typeof (bool))]
    public class InvertBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (!(bool) value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (!(bool) value);
        }
    }
}
