using System;
using System.Windows.Data;

namespace Zallevia.InteractiveGraphics.Converters
{
    /// <summary>
    /// Convertierungsmethoden zur Multiplikation mit Komma.
    /// </summary>
    public class MultiplyConverter : IValueConverter
    {
        /// <summary>
        /// Konvertierung von Zahlen.
        /// </summary>
        /// <param name="value"> Zu konvertierender Wert. </param>
        /// <param name="targetType"> Zieltyp.</param>
        /// <param name="parameter"> Parameter.</param>
        /// <param name="culture"> Kultur.</param>
        /// <returns> Konvertierter Wert. </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter is parsed with the invariant culture, so XAML must write it with a dot
            // as decimal separator; a null parameter throws.
            double parameterDouble = Double.Parse(parameter.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            // The value must be a boxed double; an int or other type throws InvalidCastException.
            return (double)value * parameterDouble;
        }

        /// <summary>
        /// Rückkonvertierung von Zahlen.
        /// </summary>
        /// <param name="value"> Einzugebende Zahl.</param>
        /// <param name="targetType"> Zieltyp.</param>
        /// <param name="parameter"> Parameter.</param>
        /// <param name="culture"> Kultur.</param>
        /// <returns> Rückkonvertierter Wert.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double parameterDouble = Double.Parse(parameter.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            // Inverse of Convert; a parameter of 0 yields infinity or NaN instead of an exception.
            return (double)value / parameterDouble;
        }
    }
}
