/*
 * Maps a DDStatus value to a theme icon for one-way bindings. A local status shows a check mark
 * and a remote one a download cloud; any other status, or a value that is not a DDStatus, yields
 * an empty string instead of an icon.
 */
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using Zallevia.Theme.Icons;
using System;
using System.Globalization;
using System.Windows.Data;


namespace Zallevia.DeviceServices.View.Converter
{
    internal class DDStatusToZalleviaIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DDStatus dDStatus;
            if (value is DDStatus)
            {
                dDStatus = (DDStatus)value;
            }
            else
            {
                return string.Empty;
            }

            switch (dDStatus)
            {
                case DDStatus.Local:
                    return ControlIcons.GetIcon("checkmark-circle");
                case DDStatus.Remote:
                    return ControlIcons.GetIcon("cloud-download2");
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
