using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Color = Zallevia.Commissioning.Common.Types.Color;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Converters
{
    /// <summary>
    /// Convert a <see cref="Color"/>-Value to a wpf specific color (SolidColoerBrush)
    /// </summary>
    public class CommonColorToWpfBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        ///     Convertes a given value.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">An provided parameter.</param>
        /// <param name="culture">The culture info.</param>
        /// <returns>The converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a Color, null included, gives null, so the bound brush is
            // cleared.
            if (value is Color)
            {
                var color = (Color)value;

                // The alpha channel is copied too, so transparency is kept.
                return new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            }

            return null;
        }

        /// <summary>
        ///     Convertes a given value back.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target value.</param>
        /// <param name="parameter">An provided parameter.</param>
        /// <param name="culture">The culture info.</param>
        /// <returns>The converted value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An unset binding value converts back to the default Color instead of throwing.
            if (value == DependencyProperty.UnsetValue)
            {
                return default(Color);
            }

            // Only a SolidColorBrush can be converted back; gradient or other brushes give the
            // default Color.
            var color = value as SolidColorBrush;

            if (color != null)
            {
                return new Color(color.Color.A, color.Color.R, color.Color.G, color.Color.B);
            }

            return default(Color);
        }

        #endregion //IValueConverter Members
    }
}
