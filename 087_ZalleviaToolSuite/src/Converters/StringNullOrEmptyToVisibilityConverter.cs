namespace Zallevia.ToolSuite.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Defines the StringNullOrEmptyToVisibilityConverter
    /// </summary>
    public class StringNullOrEmptyToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts the string value to a visibliity. Returns Visible if the string is not null or empty, otherwise collapse.
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetType">Not used</param>
        /// <param name="parameter">Not used</param>
        /// <param name="culture">Not used</param>
        /// <returns>Visibility</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string values such as an int become null through as and collapse. A
            // whitespace-only string counts as non-empty and stays Visible. Collapsed, unlike
            // Hidden, gives up the layout space.
            return string.IsNullOrEmpty(value as string) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Returns always null because this is one way converter
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetType">Not used</param>
        /// <param name="parameter">Not used</param>
        /// <param name="culture">Not used</param>
        /// <returns>null</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
