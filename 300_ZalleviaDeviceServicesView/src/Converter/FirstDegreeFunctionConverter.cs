/*
 * Maps x to a·x + B. The slope a is the converter parameter when it converts to double, otherwise
 * property A. ConvertBack solves the line for x. For example, with A=2 and B=1, 3 becomes 7 and 7
 * goes back to 3.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.DeviceServices.View.Converter
{
  public class FirstDegreeFunctionConverter : IValueConverter
  {
    public double A { get; set; }
    public double B { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {

      var a = GetDoubleValue(parameter, A);
      var x = GetDoubleValue(value, 0);

      return a*x + B;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var a = GetDoubleValue(parameter, A);
      var x = GetDoubleValue(value, 0);

      return (x - B) / a;
    }

    /// <summary>
    /// A null value, or one whose conversion throws, falls back to defaultValue. A null bound value
    /// therefore counts as 0.
    /// </summary>
    private double GetDoubleValue(object parameter, double defaultValue)
    {
      if (parameter == null) return defaultValue;

      try
      {
        return System.Convert.ToDouble(parameter);
      }
      catch
      {
        return defaultValue;
      }
    }
  }
}
