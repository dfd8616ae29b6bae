/*
 * Turns a boolean-convertible value into Visible or Collapsed, inverted when InvertVisibility is
 * set. ConvertBack treats only Visible as true, or as false when inverted. Each direction throws
 * unless the binding's target type matches.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.DeviceServices.View.Converter
{
  public class BooleanToVisibilityConverter : IValueConverter
  {
    public bool InvertVisibility { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (targetType != typeof(Visibility))
        throw new InvalidOperationException("The target must be of type Visibility.");

      // A null value converts to false, and "True" or "False" strings parse. Other non-convertible
      // input throws.
      var visible = System.Convert.ToBoolean(value, culture);
      if (InvertVisibility) visible = !visible;
      return visible ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (targetType != typeof(bool))
        throw new InvalidOperationException("The target must be of type bool.");

      // A null or non-Visibility value becomes Hidden, which maps to false, or to true when
      // inverted.
      var visibility = value as Visibility? ?? Visibility.Hidden;

      return InvertVisibility ? visibility != Visibility.Visible : visibility == Visibility.Visible;
    }
  }
}
