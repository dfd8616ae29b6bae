/*
 * Negates a boolean in both directions of a binding. Convert supports a bool or bool? target and
 * throws for any other target type.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.ToolSuite.Converters
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(Boolean))
                return !(Boolean)value;
            if (targetType == typeof(Boolean?))
            {
                var val = (Boolean?)value;
                if (val.HasValue)
                    return !val.Value;
                // A null nullable input converts to true.
                return true;
            }

            throw new InvalidOperationException("The target must be a boolean");
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack ignores targetType and checks only that the value is a bool; null throws
            // InvalidOperationException.
            if (value is Boolean)
                return !(Boolean)value;
            throw new InvalidOperationException("The target must be a boolean");
        }
    }
}
