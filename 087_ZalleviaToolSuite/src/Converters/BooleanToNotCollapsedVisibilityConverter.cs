/*
 * Maps a boolean to Visible or Hidden, never Collapsed, so a hidden element still keeps its layout
 * space. InvertVisibility flips the mapping in both directions. Convert accepts only a Visibility
 * target, and ConvertBack accepts only a bool target.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.ToolSuite.Converters
{
    public class BooleanToNotCollapsedVisibilityConverter : IValueConverter
    {
        public bool InvertVisibility { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
                throw new InvalidOperationException("The target must be of type Visibility.");

            // System.Convert.ToBoolean accepts a bool, "True"/"False" strings and numbers, where
            // nonzero is true; a null value gives false.
            var boolean = System.Convert.ToBoolean(value, culture);
            if (InvertVisibility)
                boolean = !boolean;

            return boolean ? Visibility.Visible : Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(bool))
                throw new InvalidOperationException("The target must be of type bool.");

            // Any value that is not a Visibility, including null, is read as Hidden. Hidden and
            // Collapsed both give false, or true when inverted.
            var visibility = (value as Visibility?) ?? Visibility.Hidden;

            var result = (InvertVisibility) ? visibility != Visibility.Visible : visibility == Visibility.Visible;

            return result;
        }
    }
}
