using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace Zallevia.ToolSuite.Converters
{
    /// <summary>
    /// Converts a string array to a single string where every entry is delimited by a semi colon and a white space.
    /// </summary>
    /// <seealso cref="System.Windows.Data.IValueConverter" />
    public class StringArrayToStringConverter : IValueConverter
    {
        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each entry is followed by "; ", including the last one. Example: ["a","b"] gives "a;
            // b; ".
            if (value is string[] stringCollection)
            {
                var stringBuilder = new StringBuilder();

                foreach (string s in stringCollection)
                {
                    stringBuilder.Append(s);
                    stringBuilder.Append("; ");
                }
                    
                // Returns the built text as a string.
                return stringBuilder.ToString();
            }

            // null or any other type gives an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
