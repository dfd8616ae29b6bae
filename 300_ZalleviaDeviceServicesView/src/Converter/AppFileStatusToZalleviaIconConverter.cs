/*
 * Maps an app file status to a theme icon for one-way bindings. Running-operation flags are
 * ignored, so the icon reflects only where the file lives or its compatibility state. Values of
 * any other type, and combinations not listed, yield an empty string.
 */
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps;
using Zallevia.Theme.Icons;
using System;
using System.Globalization;
using System.Windows.Data;


namespace Zallevia.DeviceServices.View.Converter
{
    internal class AppFileStatusToZalleviaIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            AppFileStatus workState;
            if (value is AppFileStatus)
            {
                workState = (AppFileStatus)value;
            }
            else
            {
                return string.Empty;
            }

            // Clearing the AnyOperationRunningMask bits lets a status such as Local combined with
            // a running-operation flag still match the Local case. Any leftover combination not
            // listed below falls to default.
            switch (~AppFileStatus.AnyOperationRunningMask & workState)
            {
                case AppFileStatus.Local:
                    return ControlIcons.GetIcon("drive");
                case AppFileStatus.Remote:
                    return ControlIcons.GetIcon("cloud-download2");
                case AppFileStatus.LocalAndRemote:
                    return ControlIcons.GetIcon("checkmark-circle");
                case AppFileStatus.Incompatible:
                // Incompatible alone and Incompatible together with FileIsCorrupted share the
                // warning icon; other combinations containing FileIsCorrupted return an empty
                // string.
                case AppFileStatus.Incompatible | AppFileStatus.FileIsCorrupted:
                    return ControlIcons.GetIcon("warning2");
                case AppFileStatus.CompatibilityCheckPending:
                    return ControlIcons.GetIcon("question3");
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding back from an icon to a status is rejected.
            throw new NotSupportedException();
        }
    }
}
