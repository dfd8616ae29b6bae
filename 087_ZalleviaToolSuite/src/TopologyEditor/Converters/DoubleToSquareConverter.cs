using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.ToolSuite.TopologyEditor.Converters
{
    /// <summary>
    /// Double to square converter. Returns Rect (square).
    /// </summary>
    [ValueConversion(typeof(double), typeof(Rect))]
    public class DoubleToSquareConverter : IValueConverter
    {
        /// <summary>
        /// Initializes the <see cref="DoubleToSquareConverter"/> class.
        /// </summary>
        static DoubleToSquareConverter()
        {
            // A single shared instance, so XAML can use it through x:Static without declaring a
            // resource.
            Instance = new DoubleToSquareConverter();
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static DoubleToSquareConverter Instance { get; private set; }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A Rect.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boxed double; any other type, including null or an int,
            // makes the cast throw. Example: 24.0 gives Rect(0, 0, 24, 24).
            return new Rect(0.0, 0.0, (double)value, (double)value);
        }

        /// <summary>
        /// Converts back a value.
        /// Not implemented.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// Not implemented.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported.
            throw new NotImplementedException();
        }
    }
}
