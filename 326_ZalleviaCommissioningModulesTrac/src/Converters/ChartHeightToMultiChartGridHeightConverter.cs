using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Converters
{
    /// <summary>
    /// Represents a multi-value converter that calculates the total height of a chart grid
    /// based on the height of a single chart and the number of charts in a row.
    /// </summary>
    public class ChartHeightToMultiChartGridHeightConverter: IMultiValueConverter
    
    {
        #region: Methods
        /// <summary>
        /// Converts the height of a chart and the maximum number of charts per row
        /// into the total height for a multi-chart grid layout.
        /// </summary>
        /// <param name="values">The height of a single chart and the number of charts in a row</param>
        /// <param name="targetType">Target type (not used).</param>
        /// <param name="parameter">Optional custom parameter (not used).</param>
        /// <param name="culture">Application culture (not used).</param>
        /// <returns>Total height for the grid, which this chart should occupy.</returns>
        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )

        {
            // Any missing or wrongly typed input yields a height of 0 rather than an exception.
            if( values == null || values.Length < 2 )
            {
                return 0d;
            }

            if( !( values[0]  is double singleChartHeight) )
            {
                return 0d;
            }

            // values[1] must be boxed int; a double count from a binding is rejected and yields 0.
            if( ! ( values[1]  is int numberOfChartsInRow ) || numberOfChartsInRow <= 0 )
            {
                return 0d;
            }

            var maximumNumberOfChartsInRow = numberOfChartsInRow >= 3

                ? 3 // Limit to maximum 3 charts per row
                : numberOfChartsInRow;
            // Height is scaled by count / min(count, 3). E.g. 300 with 2 charts gives 300; with 6
            // charts gives 300 / 3 * 6 = 600.
            return singleChartHeight / maximumNumberOfChartsInRow * numberOfChartsInRow;
        }

        /// <summary>
        /// Converting back is not supported by this converter.
        /// </summary>
        /// <param name="value">The value that needs to be converted back.</param>
        /// <param name="targetTypes">The types of the target values that are being converted back.</param>
        /// <param name="parameter">An optional parameter for the conversion.</param>
        /// <param name="culture">The culture info to use for the conversion.</param>
        /// <returns>Never returns.</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )

        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
