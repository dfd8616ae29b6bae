/*
 * Shows a Uri as its LocalPath. Anything else, including null, becomes an empty string, and
 * ConvertBack is not supported.
 */
namespace Zallevia.ToolSuite.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Defines the UriToPathConverter
    /// </summary>
    public class UriToPathConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Uri ? ((Uri)value).LocalPath : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
