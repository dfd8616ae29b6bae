using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Error;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PercentFine
{
    /// <summary>
    /// Fine percent conversion: 65535 device counts equal 100 percent.
    /// </summary>
    public abstract class MapPercentFine : EnhancedFunctionCalc
    {
        #region Constants

        /// <summary> Fraction factor of fine percent values </summary>
        private const double PercentFineMapFactor = 65535.0;

        #endregion

        #region Constructor
        protected MapPercentFine(IEditorServiceProvider serviceProvider)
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
            UnitType displayUnit = serviceProvider.UnitTable["PercentFine"];

            // Example: 32767 gives about 49.9992, then rounded to the PercentFine precision.
            double result = deviceValue * 100.0 / PercentFineMapFactor;
            return Math.Round(result, displayUnit.EditPrecision);
        }

        /// <summary>
        /// Gets the Device value.
        /// </summary>
        /// <param name="displayValue">The display value.</param>
        /// <returns></returns>
        public static int CalculateDeviceValue(double displayValue)
        {
            // Example: 50 gives 32767.5, which the cast truncates to 32767. Results outside the
            // Int32 range do not fit the return type.
            double deviceInt64 = displayValue * PercentFineMapFactor / 100.0;
            return (int)deviceInt64;
        }


        #endregion

    }
}
