using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Zallevia.SuiteFundamentals.Presentation
{
    /// <summary>
    /// A number greater than <see cref="Threshold"/> gives Visible, anything else Collapsed (e.g. the context bar shows
    /// only when a tool has more than one context); usable as a markup extension.
    /// </summary>
    public class GreaterThanVisibilityConverter : MarkupExtension, IValueConverter
    {
        public double Threshold { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && System.Convert.ToDouble(value, CultureInfo.InvariantCulture) > Threshold
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
