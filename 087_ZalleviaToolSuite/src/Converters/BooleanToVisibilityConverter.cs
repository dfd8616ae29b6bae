/*
 * Maps a boolean to Visible or Collapsed, so a false value removes the element from layout
 * entirely. InvertVisibility flips the mapping both ways. Two shared ready-made instances are
 * exposed: Instance with the plain mapping and ReverseInstance with the inverted one.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
namespace Zallevia.ToolSuite.Converters
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Both shared instances are built before the class is first used. InvertVisibility has a
        /// public setter, so changing it on a shared instance changes every binding that uses that
        /// instance.
        /// </summary>
        static BooleanToVisibilityConverter()
        {
            Instance = new BooleanToVisibilityConverter();
            ReverseInstance = new BooleanToVisibilityConverter();
            ReverseInstance.InvertVisibility = true;
        }

        public static BooleanToVisibilityConverter Instance { get; }
        public static BooleanToVisibilityConverter ReverseInstance { get; }

        public bool InvertVisibility { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
                throw new InvalidOperationException("The target must be of type Visibility.");

            var boolean = System.Convert.ToBoolean(value, culture);
            if (InvertVisibility)
                boolean = !boolean;

            // For example, true gives Visible and false gives Collapsed; with InvertVisibility
            // set, true gives Collapsed.
            return boolean ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(bool))
                throw new InvalidOperationException("The target must be of type bool.");

            // A non-Visibility or null value counts as Hidden. Hidden and Collapsed both read back
            // as false, or true when inverted, so false round-trips through Collapsed.
            var visibility = (value as Visibility?) ?? Visibility.Hidden;

            var result = (InvertVisibility) ? visibility != Visibility.Visible : visibility == Visibility.Visible;

            return result;
        }
    }
}
