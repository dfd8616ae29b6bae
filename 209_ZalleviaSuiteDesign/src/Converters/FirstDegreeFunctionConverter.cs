/*
 * Evaluates y = a * x + B on a bound number and clamps negative results to 0, while ConvertBack
 * solves x = (y - B) / a; a converter parameter that converts to a double replaces A as the slope
 * in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.Suite.Design.Converters
{
    /// <summary>
    /// Lineare funktion mit optionalem mit Ursprung. f(x) = A * x + B
    /// </summary>
    public class FirstDegreeFunctionConverter : IValueConverter
    {
        public double A
        {
            get;
            set;
        }

        public double B
        {
            get;
            set;
        }



        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var a = GetDoubleValue(parameter, A);
            var x = GetDoubleValue(value, 0);
            var result = a * x + B;

            // Example: A = 2, B = -10 and x = 3 give -4, returned as 0; x = 8 gives 6.
            return result > 0 ? result : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var a = GetDoubleValue(parameter, A);
            var y = GetDoubleValue(value, 0);
            return (y - B) / a;
        }

        /// <summary>
        /// Gets the double value.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="defaultValue">The default value.</param>
        private double GetDoubleValue(object parameter, double defaultValue)
        {
            // Any conversion exception is swallowed, so null or unparsable input yields the
            // default (A for the slope, 0 for the bound value); strings are parsed with the
            // current culture.
            double? result = null;
            if (parameter != null)
            {
                try
                {
                    result = System.Convert.ToDouble(parameter);
                }
                catch
                {
                    result = null;
                }
            }
            return result ?? defaultValue;
        }

        #endregion
    }
}
