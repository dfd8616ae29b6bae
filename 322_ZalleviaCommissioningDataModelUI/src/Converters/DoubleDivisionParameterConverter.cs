using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Converters
{
    /// <summary>
    /// Conversion engine to [de]normalize double values
    /// </summary>
    public class DoubleDivisionParameterConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Converts the raw value to a normalized value
        /// (double precision)
        /// </summary>
        /// <param name="value">Raw value</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Divisor (invariant culture)</param>
        /// <param name="culture">Culture info</param>
        /// <returns>Normalized double value</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The divisor is always parsed with the invariant culture, so XAML like "1000" or
            // "0.1" means the same everywhere.
            var stringParameter = parameter?.ToString();
            var stringValue = value?.ToString();

            if (stringParameter != null && stringValue != null)
            {
                // The value is parsed with the current thread culture, not the culture argument;
                // text that is not numeric throws FormatException. Example: 2500 with parameter
                // "1000" gives 2.5.
                var doubleValue = double.Parse(stringValue);
                var doubleParameter = double.Parse(stringParameter, CultureInfo.InvariantCulture);
                // A divisor of 0 does not throw: it gives Infinity or NaN.
                return doubleValue / doubleParameter;
            }

            // If the value or the parameter is null, the value is passed through unchanged.
            return value;
        }

        /// <summary>
        /// Converts the normalized double value back to the raw
        /// value
        /// </summary>
        /// <param name="value">Normalize double value</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Factor (invariant culture)</param>
        /// <param name="culture">Culture info</param>
        /// <returns>Raw double value</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringParameter = parameter?.ToString();
            var stringValue = value?.ToString();

            if (stringParameter != null && stringValue != null)
            {
                var doubleValue = double.Parse(stringValue);
                var doubleParameter = double.Parse(stringParameter, CultureInfo.InvariantCulture);
                // Inverse of Convert: 2.5 with parameter "1000" gives 2500. The result is always a
                // double, whatever targetType asks for.
                return doubleValue * doubleParameter;
            }

            return value;
        }

        #endregion // IValueConverter Members
    }
}
