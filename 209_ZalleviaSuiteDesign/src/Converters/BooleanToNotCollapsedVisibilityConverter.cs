/*
 * Maps a Boolean to Visible or Hidden for WPF bindings, so a hidden element keeps its layout
 * space, and maps Visible back to true; InvertVisibility flips both directions, and each direction
 * throws unless the target type is exactly Visibility or bool.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.Suite.Design.Converters
{
    /// <summary>
    /// Converts Boolean values to <see cref="Visibility.Hidden"/> or <see cref="Visibility.Visible"/> instead of <see cref="Visibility.Collapsed"/>.
    /// </summary>
    public class BooleanToNotCollapsedVisibilityConverter : IValueConverter
    {
        public bool InvertVisibility { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(Visibility))
            {
                // Convert.ToBoolean also parses strings such as "true"; a null value gives false,
                // hence Hidden.
                var visible = System.Convert.ToBoolean(value, culture);
                if (InvertVisibility)
                {
                    visible = !visible;
                }
                return visible ? Visibility.Visible : Visibility.Hidden;
            }
            throw new InvalidOperationException("The target must be of type Visibility.");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(bool))
            {
                // A value that is not a Visibility counts as Hidden, and Collapsed likewise reads
                // as not visible.
                var visibility = value as Visibility? ?? Visibility.Hidden;
                if (InvertVisibility)
                {
                    return visibility != Visibility.Visible;
                }
                return visibility == Visibility.Visible;
            }
            throw new InvalidOperationException("The target must be of type bool.");
        }
    }
}
