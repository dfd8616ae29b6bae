using Zallevia.InteractiveGraphics.AxisSlider;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Zallevia.InteractiveGraphics.Converters
{
    /// <summary>
    /// Rotativer-Mikroskaliertechnik-Convertierungsmethoden.
    /// </summary>
    public class RotativeTickListConverter : IMultiValueConverter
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

            // Values 0 to 2 must be a boxed double start angle, a boxed double end angle and a
            // RotativeMode; other types throw.
            var startAngle = (double)values[0];
            var endAngle = (double)values[1];
            var rotativeMode = (RotativeMode)values[2];
            // Pointer mode works in degrees over 360; any other mode uses a normalized circle of
            // 1.
            double fullCircle = rotativeMode == RotativeMode.Pointer ? 360 : 1;

            string[] commaSeparated = null;
            if (parameter != null)
                commaSeparated = parameter.ToString().Split(new char[] { ';' });

            var barCateory = CircularTickBarCategory.Small;
            if (commaSeparated != null && commaSeparated.Length != 0)
            {
                // First parameter part names the tick category case-insensitively; an unknown name
                // keeps Small.
                if (Enum.TryParse(commaSeparated[0], true, out CircularTickBarCategory result))
                {
                    barCateory = result;
                }
            }
            double lastArg = 0;
            if (commaSeparated != null && commaSeparated.Length > 1)
                lastArg = System.Convert.ToDouble(commaSeparated[1].ToString(), System.Globalization.CultureInfo.InvariantCulture);

            double factor = 1;          

            // Step per category: Small 2, Large 10, Text 20 degrees in Pointer mode, or 0.01,
            // 0.05, 0.1 of the circle otherwise.
            switch (barCateory)
            {
                case CircularTickBarCategory.Small:
                    factor = rotativeMode == RotativeMode.Pointer ? 2 : 0.01;
                    break;
                case CircularTickBarCategory.Large:
                    factor = rotativeMode == RotativeMode.Pointer ? 10 : 0.05;
                    break;
                case CircularTickBarCategory.Text:
                    factor = rotativeMode == RotativeMode.Pointer ? 20 : 0.1;
                    break;
                default:
                    break;
            }

            // Aligns the first tick to the step grid so ticks of different categories coincide,
            // e.g. start 7 with step 10 becomes 10.
            startAngle = Math.Round(startAngle / factor) * factor;
            // The range is capped at one full turn past the start, so a wide span never repeats
            // angles more than once.
            for (double ad = startAngle; ad <= Math.Min(endAngle - lastArg , startAngle + fullCircle); ad += factor)
            {
                double angle = ad;
                // Re-snaps each angle because repeated fractional additions drift.
                angle = Math.Round(angle / factor) * factor;
                if (angle < 0)
                {
                    // Wraps negative angles into the range 0 to fullCircle, e.g. -370 becomes -10,
                    // then 350.
                    angle += (Math.Abs(angle) - Math.Abs(angle) % fullCircle);

                    if (angle < 0)
                    {
                        angle += fullCircle;
                    }

                }
                angle %= fullCircle;

                // Skips the tick exactly one full turn after the start, since it would duplicate
                // the start tick.
                if (Math.Abs(ad- fullCircle - startAngle) > 0.0001)
                    returnvalue.Add(angle);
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
