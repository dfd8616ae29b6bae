using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Error;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PositionSearchRange
{
    /// <summary>
    /// Position search range conversion with the fixed factor 858993458.4 per display unit.
    /// </summary>
    public abstract class MapPositionSearchRange : EnhancedFunctionCalc
    {
        #region Constants

        /// <summary> Fraction factor of Position </summary>
        private const double PositionMapFactor = 858993458.4;

        #endregion

        #region Constructor
        protected MapPositionSearchRange(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        #endregion

        #region HelperFunctions
        /// <summary>
        /// Gets the Display value.
        /// </summary>
        /// <param name="serviceProvider">Service Provider</param>
        /// <param name="deviceValue">The device value.</param>
        /// <returns></returns>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType displayUnit = serviceProvider.UnitTable["Position"];

            // Example: 858993458 gives about 1.0, rounded to the Position precision.
            double result = deviceValue / PositionMapFactor;
            return Math.Round(result, displayUnit.EditPrecision);
        }

        /// <summary>
        /// Gets the Device value.
        /// </summary>
        /// <param name="displayValue">The display value.</param>
        /// <returns></returns>
        public static long CalculateDeviceValue(double displayValue)
        {
            // Example: 1.0 gives 858993458.4, which truncates to 858993458. Large display values
            // produce large longs, well beyond the Int32 range.
            double deviceInt64 = displayValue * PositionMapFactor;
            return (long)deviceInt64;
        }


        #endregion

    }
}
