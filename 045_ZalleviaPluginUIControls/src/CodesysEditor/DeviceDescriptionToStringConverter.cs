/*
 * Turns a CodesysDeviceIdentification into display text: the Version, then " - Rev. N" if a
 * revision parses from the Id, then the bit version in parentheses if the Id ends with a known
 * suffix. Any other value, or an exception, gives an empty string, and converting back always
 * throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor
{
    /// <summary>
    /// Codesys Device Description to Display text. 
    /// </summary>
    public class DeviceDescriptionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (!(value is CodesysDeviceIdentification deviceIdentification))
                {
                    return string.Empty;
                }

                var ret = deviceIdentification.Version;

                // add rev to ret string if possible
                if (CodesysHelper.TryParseRevisionFromCodesysDeviceId(deviceIdentification, out var revision))
                {
                    // For example, if Id characters 11 to 18 are "0000000A", the hex parse gives
                    // 10 and the text becomes the Version followed by " - Rev. 10".
                    ret += $" - Rev. {revision}";
                }

                // add bit version to ret string if possible
                if(CodesysHelper.TryParseBitVersionFromCodesysDeviceId(deviceIdentification, out var bitversion))
                {
                    ret += $" ({bitversion})";
                }

                return ret;
            }
            catch 
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
