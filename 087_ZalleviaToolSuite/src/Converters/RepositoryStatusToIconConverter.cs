/*
 * Turns a bool into an icon: true gives checkmark-circle and false gives cloud2, both through
 * ControlIcons.GetIcon. ConvertBack throws.
 */
namespace Zallevia.ToolSuite.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Zallevia.Theme.Icons;

    public class RepositoryStatusToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing cast, so null or a non-bool value throws.
            return ControlIcons.GetIcon((bool) value ? "checkmark-circle" : "cloud2");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
