/*
 * Merges several toolbar status values into one by returning the most severe value present,
 * checked in the fixed order Error, Warning, Info, ToolTip, and falling back to None.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.Ribbon.Converters
{
    public class ToolBarControlStatusChoseMaxMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Each test scans the whole array with object.Equals, so only boxed enum values match;
            // for example [Info, Warning, None] gives Warning, while an array holding only
            // Waiting, an empty array or unset values gives None.
            if (values.Any(x => object.Equals(x, ToolBarControlStatusEnum.Error)))
            {
                return ToolBarControlStatusEnum.Error;
            }
            else if (values.Any(x => object.Equals(x, ToolBarControlStatusEnum.Warning)))
            {
                return ToolBarControlStatusEnum.Warning;
            }
            else if (values.Any(x => object.Equals(x, ToolBarControlStatusEnum.Info)))
            {
                return ToolBarControlStatusEnum.Info;
            }
            else if (values.Any(x => object.Equals(x, ToolBarControlStatusEnum.ToolTip)))
            {
                return ToolBarControlStatusEnum.ToolTip;
            }
            else
            {
                return ToolBarControlStatusEnum.None;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
