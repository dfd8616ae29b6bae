using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Converters
{
    /// <summary>
    /// Converts a boolean value to its corresponding opacity value.
    /// </summary>
    public class BooleanOrToOpacityParameterMultiConverter : IMultiValueConverter

    {
        #region:  Methods
        /// <summary>
        /// Converts a boolean value to an opacity value.
        /// </summary>
        /// <param name="values">The boolean value to convert.</param>
        /// <param name="targetType">The desired target type for the conversion.</param>
        /// <param name="parameter">An optional parameter that can be used in the conversion process.</param>
        /// <param name="culture">The culture information to use during the conversion.</param>
        /// <returns>The converted value from boolean values.</returns>
        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )

        {
            if( values != null )
            {
                // Logical OR: the first true value selects the parameter opacity, and the
                // remaining values are not checked.
                foreach( object value in values )
                {
                    if( Equals( value,
                                   true ) )
                    {
                        // The parameter is required only when some value is true; with no true
                        // values it is never read.
                        string paramString = parameter?.ToString();
                        if(   paramString == null   )
                        {
                            throw new InvalidOperationException();
                        }
                        // Parsed with the invariant culture, so the XAML parameter must use a dot
                        // decimal separator, e.g. "0.5".
                        return double.Parse( paramString, CultureInfo.InvariantCulture );
                    }
                }
            }
            // Non-boolean values and false never match, so they fall through to full opacity.
            return 1.0; // Default opacity when all are false or values is null
        }
        /// <summary>
        /// Converting back is not supported by this converter.
        /// </summary>
        /// <param name="value">The target value that needs to be converted back to its source format.</param>
        /// <param name="targetTypes">An array of types representing the target value formats. These types provide context for the conversion.</param>
        /// <param name="parameter">An additional parameter that may influence the conversion process.</param>
        /// <param name="culture">The culture information used during the conversion, which may affect formatting and parsing.</param>
        /// <returns>Never returns.</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )

        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
