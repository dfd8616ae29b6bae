using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Converters
{
    /// <summary>
    /// Converter, um enumerable Objekte in umgekehrter Reihenfolge zu erhalten.
    /// </summary>
    public class ReverseEnumerableConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Konvertiert ein enumerable type in eine umgekehrte Liste.
        /// </summary>
        /// <param name="value">Umzuwandelnder Wert. Sollte vom Typ <see cref="IEnumerable"/> sein.</param>
        /// <param name="targetType">Ziel-Type. wird ignoriert.</param>
        /// <param name="parameter">Optionaler Parameter, wird ignoriert.</param>
        /// <param name="culture">Culture, wird ignoriert.</param>
        /// <returns>Rückgabe invertierte IEnumerable Objekt, sonst den unveränderten Wert.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Reverse(value);
        }

        /// <summary>
        /// Konvertiert enumerable type zurück in eine umgekehrte Liste.
        /// </summary>
        /// <param name="value">Umzuwandelnder Wert. Sollte vom Typ <see cref="IEnumerable"/> sein.</param>
        /// <param name="targetType">Ziel-Type, wird ignoriert.</param>
        /// <param name="parameter">Optionaler Parameter, wird ignoriert.</param>
        /// <param name="culture">Culture, wird ignoriert.</param>
        /// <returns>Rückgabe invertierte IEnumerable Objekt, sonst den unveränderten Wert.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Reverse(value);
        }

        /// <summary>
        /// Behandelt die Umkehrung der übergebenen Objekte.
        /// </summary>
        /// <param name="value">Umzuwandelnder Wert. Sollte vom Typ <see cref="IEnumerable"/> sein.</param>
        /// <returns>Rückgabe invertierte IEnumerable Objekt, sonst den unveränderten Wert.</returns>
        private static object Reverse(object value)
        {
            // A string is also IEnumerable and would come back as reversed characters.
            if (value is IEnumerable enumerable)
            {
                // Umkehren der Elemente und das erneute Zurückschicken als Typ unbestimmt.
                return enumerable.OfType<object>().Reverse();
            }

            // Unveränderten Wert zurückschicken.
            return value;
        }

        #endregion //IValueConverter Members
    }
}
