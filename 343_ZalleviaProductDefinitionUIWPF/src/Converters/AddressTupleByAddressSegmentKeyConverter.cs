using System;
using System.Globalization;
using System.Windows.Data;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.UI.WPF.Converters
{
    /// <summary>
    /// This is a one-way converter, and ConvertBack throws.
    /// </summary>
    public class AddressTupleByAddressSegmentKeyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not addresses are shown as text, and null stays null.
            if (value is not IAddress address)
            {
                return value?.ToString();
            }

            // parameter is an AddressTupleKey and value IAddress
            // returns the value of the address tuple to address based on the parameter

            if (parameter == null)
            {
                return value?.ToString();
            }

            // The parameter's text is used as the segment key for the address indexer.
            return address[parameter.ToString()];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
