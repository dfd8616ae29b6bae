using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Error;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Percent
{
    /// <summary>
    /// Percent conversion with the same scale as MapPercentFine, 65535 counts per 100 percent, but
    /// rounded with the Percent unit.
    /// </summary>
    public abstract class MapPercent : EnhancedFunctionCalc
    {
        #region Constants

        /// <summary> Fraction factor of percent values </summary>
        private const double PercentMapFactor = 65535.0;

        #endregion

        #region Constructor
        protected MapPercent(IEditorServiceProvider serviceProvider)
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
            UnitType displayUnit = serviceProvider.UnitTable["Percent"];

            // Example: 65535 gives 100, and 32767 gives about 49.9992 before rounding.
            double result = deviceValue * 100.0 / PercentMapFactor;
            return Math.Round(result, displayUnit.EditPrecision);
        }

        /// <summary>
        /// Gets the Device value.
        /// </summary>
        /// <param name="displayValue">The display value.</param>
        /// <returns></returns>
        public static int CalculateDeviceValue(double displayValue)
        {
            // Example: 50 gives 32767.5, which truncates to 32767. Display to device and back
            // therefore need not round-trip exactly.
            double deviceInt64 = displayValue * PercentMapFactor / 100.0;
            return (int)deviceInt64;
        }


        #endregion

    }
}
