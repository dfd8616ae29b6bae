/*
 * Maps two-letter wire color codes to WPF Color values for one-way bindings. Convert switches on
 * the code string and returns a boxed System.Windows.Media.Color. Anything it does not recognise
 * yields null, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.Converters
{
    public class WireColorConverter : IValueConverter
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so "bk" or " BK" falls through to null, and a
        /// non-string value such as an enum also returns null. Example: "VT" returns Colors.Purple.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Black	 BK
            // Brown	 BN
            // Red	     RD
            // Orange	 OG
            // Yellow	 YE
            // Green	 GN
            // Blue	     BU
            // Purple	 VT
            // Gray	     GY
            // White	 WH
            // Pink	     PK
            // DarkGoldenrod	 GD
            // Turquoise	 TQ
            // Silver	 SR

            if (value is string colorCode)
                switch (colorCode)
                {
                    case "BK":
                        return System.Windows.Media.Colors.Black;
                    case "BN":
                        return System.Windows.Media.Colors.Brown;
                    case "RD":
                        return System.Windows.Media.Colors.Red;
                    case "OG":
                        return System.Windows.Media.Colors.Orange;
                    case "YE":
                        return System.Windows.Media.Colors.Yellow;
                    case "GN":
                        return System.Windows.Media.Colors.Green;
                    case "BU":
                        return System.Windows.Media.Colors.Blue; 
                    case "VT":
                        return System.Windows.Media.Colors.Purple;
                    case "GY":
                        // The GY code maps to SlateGray, not to Colors.Gray.
                        return System.Windows.Media.Colors.SlateGray;
                    case "WH":
                        return System.Windows.Media.Colors.White; 
                    case "PK":
                        return System.Windows.Media.Colors.Pink;
                    case "GD":
                        return System.Windows.Media.Colors.DarkGoldenrod;
                    case "TQ":
                        return System.Windows.Media.Colors.Turquoise;
                    case "SR":
                        return System.Windows.Media.Colors.Silver;
                }
            

            // Reached for null, for non-string values and for unknown codes; the binding receives
            // null rather than a color.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws on any attempt to write back, so bindings using this converter must stay
            // one-way.
            throw new NotImplementedException();
        }
    }
}
