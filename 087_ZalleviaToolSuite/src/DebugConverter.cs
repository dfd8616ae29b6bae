/*
 * Passes values through a WPF binding unchanged in both directions, but first breaks into the
 * debugger on every conversion so the bound value can be inspected.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Zallevia.ToolSuite
{
    public class DebugConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            System.Diagnostics.Debugger.Break();
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            System.Diagnostics.Debugger.Break();
            return value;
        }
    }
}
