using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.Theme.Icons;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.DeviceServices.View.Converter
{
    internal class SortModeToZalleviaIconConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        /// Converts a SortMode value to a composite string of a descriptive icon text.
        /// </summary>
        /// <param name="value">The value that is produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A composite string of a descriptive icon text or an empty string.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            SortMode sortMode;

            if (value is SortMode)
            {
                sortMode = (SortMode)value;
            }
            else
            {
                // Null or a non-SortMode value gives no icon, the same as Unsorted.
                return string.Empty;
            }

            switch (sortMode)
            {
                case SortMode.Ascending:
                    return ControlIcons.GetIcon("arrow-up4");
                case SortMode.Descending:
                    return ControlIcons.GetIcon("arrow-down4");
                // Unsorted columns show no arrow, so the header carries no sort indicator.
                case SortMode.Unsorted:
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
            // Only one-way bindings are supported; writing back throws.
            throw new NotImplementedException();
        }

        #endregion
    }
}
