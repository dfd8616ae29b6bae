using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Converters
{
    /// <summary>
    /// Converter der Visibility.Visible=>Visibility.Collapsed, ansonsten => Visibility.Visible umwandelt.
    /// </summary>
    public class InvertVisibilityCollapsedConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convertiert abhängig von <paramref name="value"/>.
        /// </summary>
        /// <param name="value">Der zu konvertierende Wert. Sollte vom Typ <see cref="Visibility"/> sein.</param>
        /// <param name="targetType">Ziel-Type. Wird ignoriert.</param>
        /// <param name="parameter">Optionaler Parameter, wird ignoriert.</param>
        /// <param name="culture">Culture. Wird ignoriert.</param>
        /// <returns>Gibt <see cref="Visibility.Collapsed"/> wenn <paramref name="value"/> <see cref="Visibility.Visible"/> ist, ansonsten <see cref="Visibility.Visible"/></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps to Collapsed; Hidden, Collapsed, null and non-Visibility values
            // all give Visible.
            return Equals(Visibility.Visible, value) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Convertiert <paramref name="value"/> wieder zurück.
        /// </summary>
        /// <param name="value">Der im Converter umzuwandelnde Wert. Sollte vom Typ <see cref="Visibility"/> sein.</param>
        /// <param name="targetType">Ziel-Type. Wird ignoriert.</param>
        /// <param name="parameter">Opt. Parameter. Wird ignoriert.</param>
        /// <param name="culture">Culture. Wird ignoriert.</param>
        /// <returns>Gibt <see cref="Visibility.Collapsed"/> wenn <paramref name="value"/> <see cref="Visibility.Visible"/> ist, ansonsten <see cref="Visibility.Visible"/></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Same mapping as Convert, so the round trip is not exact: Hidden and null come back
            // as Visible.
            return Equals(Visibility.Visible, value) ? Visibility.Collapsed : Visibility.Visible;
        }

        #endregion //IValueConverter Members
    }
}
