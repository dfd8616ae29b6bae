using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Zallevia.InteractiveGraphics.Converters
{
    /// <summary>
    /// Lineare Microskaliertechnik-Konvertierungsmethoden.
    /// </summary>
    public class LinearTickListConverter : FrameworkElement, IMultiValueConverter
    {

        #region IMultiValueConverter

        /// <summary>
        /// Converts source values to a value for the binding target.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.        
        /// </returns>
        /// <param name="values">
        /// The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces. 
        /// The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source binding has no 
        /// value to provide for conversion.
        /// </param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnvalue = new DoubleCollection();

            // Values 0 to 2 must be boxed doubles: canvas width, then left and right border of the
            // visible range; any other type throws InvalidCastException.
            var canvasWidth = (double)values[0];
            var leftBorder = (double)values[1];
            var rightBorder = (double)values[2];
            // Optional fourth value must be a boxed int; it sets ticks per unit, e.g. 10 gives a
            // tick candidate every 0.1.
            int meaurementUnitUprectionFactor = 1;
            if (values.Length > 3)
                meaurementUnitUprectionFactor = (int)values[3];

            string[] commaSeparated = null;
            // The parameter is "step;endOffset", split on ';' despite the variable name, e.g.
            // "5;0.5".
            if (parameter != null)
                commaSeparated = parameter.ToString().Split(new char[] { ';' });

            double firstArg = 1;
            double lastArg = 0;
            if (commaSeparated != null && commaSeparated.Length != 0)
                firstArg = System.Convert.ToDouble(commaSeparated[0].ToString(), System.Globalization.CultureInfo.InvariantCulture);
            if (commaSeparated != null && commaSeparated.Length > 1)
                lastArg = System.Convert.ToDouble(commaSeparated[1].ToString(), System.Globalization.CultureInfo.InvariantCulture);

            // Widens the step as the visible range grows relative to the canvas: range 400 on
            // width 200 gives round(8) = 8, so step 5 becomes 40. The multiplier never falls below
            // 1.
            firstArg = firstArg * Math.Max(Math.Round((rightBorder - leftBorder) * 4 / canvasWidth, MidpointRounding.AwayFromZero), 1);

            // Guards against a zero canvas width, which makes the step infinite, and against very
            // coarse steps that would produce nearly empty or huge loops.
            if (firstArg < 10000 && firstArg != Double.PositiveInfinity && firstArg != Double.NegativeInfinity)
            {

                for (double i = Math.Ceiling(leftBorder * meaurementUnitUprectionFactor) / meaurementUnitUprectionFactor; i <= rightBorder - lastArg; i = i + (1 / (double)meaurementUnitUprectionFactor))
                {
                    // Snaps the loop variable back onto the unit grid so floating-point drift from
                    // repeated 1/factor additions does not accumulate.
                    i = Math.Round(i * meaurementUnitUprectionFactor) / meaurementUnitUprectionFactor;
                    // Keeps only values whose grid index is a multiple of the step, e.g. factor 10
                    // and step 5 keeps 0, 0.5, 1.0.
                    if ((int)(Math.Round((Math.Abs(Math.Round(i * meaurementUnitUprectionFactor) % firstArg)) * meaurementUnitUprectionFactor)) / meaurementUnitUprectionFactor == 0)
                        returnvalue.Add(i);
                }

            }
            return returnvalue;
        }



        /// <summary>
        /// Converts a target value back to a source value.
        /// </summary>
        /// <returns>
        /// An array of values that have been converted from the target value back to the source values.
        /// </returns>
        /// <param name="value">The value that the binding target produces.</param>
        /// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion

    }
}
