/*
 * Maps an InstallationState to an icon through ControlIcons.GetIcon: Local gives checkmark-circle,
 * Update gives rotate-cw3 and Remote gives cloud2. Null and values of any other type count as
 * Remote.
 */
namespace Zallevia.ToolSuite.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.Theme.Icons;

    public class InstallationStateToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays empty only for a state that none of the cases below cover.
            var result = string.Empty;

            // The as-cast yields null for null or non-InstallationState input, and the coalesce
            // turns that into Remote.
            switch ((value as InstallationState?) ?? InstallationState.Remote)
            {
                case InstallationState.Local:
                    result = "checkmark-circle";
                    break;
                case InstallationState.Update:
                    result = "rotate-cw3";
                    break;
                case InstallationState.Remote:
                    result = "cloud2";
                    break;
            }

            return ControlIcons.GetIcon(result);
        }
        /// <summary>
        /// One-way converter; pushing a value back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
