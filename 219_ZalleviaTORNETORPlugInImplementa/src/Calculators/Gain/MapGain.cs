using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Gain
{
    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapGain : EnhancedFunctionCalc
    {
        private const double GAIN_MAP_FACTOR = 65535.0;

        protected MapGain(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
		/// Calculates the display value of the Gain from the given device value.
		/// </summary>
		/// <param name="deviceValue">Device value</param>
		/// <returns>Display value of the Gain</returns>
        public static double CalculateDisplayValue(int deviceValue)
		{
            // Always rounded to 2 decimal places, not to a unit's edit precision. Example: 32768
            // gives 0.5.
            double temp = Math.Round(deviceValue / GAIN_MAP_FACTOR, 2);

            return temp;
		}

		/// <summary>
		/// Calculates the device value of the Gain from the given display value.
		/// </summary>
		/// <param name="displayValue">Display value</param>
		/// <returns>Device value</returns>
		public static int CalculateDeviceValue(double displayValue)
		{
            // Truncates toward zero, so 1.0 gives 65535.
            double temp = (displayValue * GAIN_MAP_FACTOR);

            return (int)temp;
		}
    }
}
