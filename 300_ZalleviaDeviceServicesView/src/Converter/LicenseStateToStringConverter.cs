using Zallevia.ToolSuite.Core.Workflows;
using System;
using System.Windows;
using System.Windows.Data;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.DeviceServices.View.Converter
{
    internal class LicenseStateToStringConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        /// Converts a license state value to a localized display string.
        /// </summary>
        /// <param name="value">The value that is produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A localized license state string or an empty string.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            RscLicenseStatus.StateEnum converterValue;

            if (value is RscLicenseStatus.StateEnum)
            {
                converterValue = (RscLicenseStatus.StateEnum)value;
            }
            else
                return string.Empty;

            switch (converterValue)
            {
                // The core's licence status names an assigned licence Activated and an available one
                // Deactivated.
                case RscLicenseStatus.StateEnum.Activated:
                    return Resources.SuiteCore_LicenseState_Activated;
                case RscLicenseStatus.StateEnum.Deactivated:
                    return Resources.SuiteCore_LicenseState_Available;
                case RscLicenseStatus.StateEnum.ConfirmationNeeded:
                    return Resources.SuiteCore_LicenseState_ConfirmationNeeded;
                // Unknown and any unlisted state, including states added to the enum later, show
                // the Unknown text.
                case RscLicenseStatus.StateEnum.Unknown:
                default:
                    return Resources.SuiteCore_LicenseState_Unknown;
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
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported; writing back throws.
            throw new NotImplementedException();
        }
        #endregion
    }
}
