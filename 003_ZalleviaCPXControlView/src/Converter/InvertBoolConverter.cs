/*
 * Negates a boolean in both directions for WPF bindings; a null or non-bool value makes the cast
 * throw.
 */
using System;
using System.Windows.Data;

namespace Zallevia.CPX.Control.View.Converter
{
	public class InvertBoolConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return !(bool)(value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return !(bool)(value);
		}
	}
}
