/*
 * Inverts the usual boolean-to-visibility mapping for WPF bindings, so true collapses the element
 * and false shows it.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.DeviceEditorCPX
{
  public class BooleanToVisibilityConverterInverted : IValueConverter
  {
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Collapsed and Hidden both map back to true, and a value that is not a Visibility gives
      // false.
      return value is Visibility visibility && visibility != Visibility.Visible;
    }

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if ((bool)value)
      {
        return Visibility.Collapsed;
      }

      return Visibility.Visible;
    }
  }
}
