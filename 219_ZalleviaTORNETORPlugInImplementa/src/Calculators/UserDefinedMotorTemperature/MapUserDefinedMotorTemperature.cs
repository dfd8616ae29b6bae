/*
 * Converts temperatures between display and device values with the fixed factor 16 and does not
 * use the service provider. Device to display divides by 16 without rounding. Display to device
 * multiplies by 16 and truncates, so 20.99 becomes 335 and maps back to 20.9375.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTemperature
{
    internal abstract class MapUserDefinedMotorTemperature : EnhancedFunctionCalc
    {
        #region Constructors
        protected MapUserDefinedMotorTemperature(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region Methods
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            return ((double)deviceValue / 16);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double tmpValue = displayValue * 16;

            return (long)tmpValue;
        }
        #endregion
    }
}
