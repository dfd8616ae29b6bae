using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using Zallevia.Theme.Icons;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.DeviceServices.View.Converter
{
    internal class FirmwareFileStatusToZalleviaIconConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        /// Converts a FirmwareFileStatus value to a composite string of a descriptive icon text.
        /// </summary>
        /// <param name="value">The value that is produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A composite string of a descriptive icon text or an empty string.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FirmwareFileStatus status;

            if (value is FirmwareFileStatus)
            {
                status = (FirmwareFileStatus)value;
            }
            else
            {
                // Anything other than a FirmwareFileStatus, including null, yields an empty
                // string, so the bound icon text shows nothing instead of the binding failing.
                return string.Empty;
            }

            // Each known status maps to one named icon; a status added to the enum without a case
            // here falls to the default and shows no icon.
            switch (status)
            {
                case FirmwareFileStatus.Local:
                    return ControlIcons.GetIcon("drive");
                case FirmwareFileStatus.Remote:
                    return ControlIcons.GetIcon("cloud-download2");
                case FirmwareFileStatus.LocalAndRemote:
                    return ControlIcons.GetIcon("checkmark-circle");
                case FirmwareFileStatus.Incompatible:
                    return ControlIcons.GetIcon("warning2");
                case FirmwareFileStatus.CompatibilityCheckPending:
                    return ControlIcons.GetIcon("question3");
                // Also covers integer values cast to FirmwareFileStatus that match no named
                // member.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Converting back is not supported.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>Always throws a NotImplementedException</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings using this converter must be one-way; a two-way binding would throw on
            // write-back.
            throw new NotImplementedException();
        }

        #endregion
    }
}
