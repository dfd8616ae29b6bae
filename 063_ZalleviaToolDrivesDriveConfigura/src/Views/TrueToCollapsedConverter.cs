/*
 * Inverts WPF's BooleanToVisibilityConverter, so true gives Collapsed and every other value gives
 * Visible.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views
{
    public class TrueToCollapsedConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or false value makes the inner converter return Collapsed, so this returns
            // Visible. True returns Collapsed.
            return (Visibility)new BooleanToVisibilityConverter().Convert(value, targetType, parameter, culture) == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Conversion back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
