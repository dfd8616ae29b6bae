using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.DeviceServices.View.Converter
{
    internal class WarningColorConverter : IValueConverter
    {

        /// <summary>
        /// Both brushes are looked up once, when the type is first used, so Application.Current
        /// must exist and hold these keys by then; later changes to the resources are not picked
        /// up. A missing key yields null.
        /// </summary>
        private static object _warnColor = Application.Current.Resources["ZalleviaColors.StateWarningBrush"];
        private static object _normColor = Application.Current.Resources["ZalleviaColors.Icon"];

        #region IValueConverter implementation

        /// <summary>
        /// Converts a FirmwareFileStatus value to a warning or normal color resource.
        /// </summary>
        /// <param name="value">The value that is produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>The warning color for incompatible files, otherwise the normal color; an empty string for other values.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            FirmwareFileStatus status;

            if (value is FirmwareFileStatus)
            {
                status = (FirmwareFileStatus)value;
            }
            else
            {
                // A non-FirmwareFileStatus value returns an empty string, not a brush, so the
                // target gets a value of the wrong type.
                return string.Empty;
            }
            // Only Incompatible is highlighted; CompatibilityCheckPending and all other statuses
            // use the normal colour.
            if (status == FirmwareFileStatus.Incompatible)
            {
                return _warnColor;
            }
            return _normColor;
           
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
            // Only one-way bindings are supported; writing back throws.
            throw new NotImplementedException();
        }

        #endregion
    }
}
