using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Degree
{
    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapDegree : EnhancedFunctionCalc
    {
        protected MapDegree(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
        /// Calculates the display value of the degree from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value</param>
        /// <returns>Display value of the degree</returns>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            UnitType unitType = serviceProvider.UnitTable["Degree"];

            // The first division is an integer division of long values, so the correction term
            // grows in whole steps of 0x123456 device units before the final floating-point
            // division.
            double temp = (deviceValue - (deviceValue / 0x123456) * 0x34F / 1800) / (double)0x123456 / 10;

            // Rounded to the edit precision of the "Degree" unit.
            return Math.Round(temp, unitType.EditPrecision);
        }

        /// <summary>
        /// Calculates the device value of the degree from the given display value.
        /// </summary>
        /// <param name="displayValue">Display value</param>
        /// <returns>Device value</returns>
        public static long CalculateDeviceValue(double displayValue)
        {
            // This is not an exact algebraic inverse of the display formula. A round trip may
            // drift by a few device units, and the display rounding hides that drift.
            double temp = displayValue * 10 * (double)0x123456 + displayValue * 847 / 180;

            return (long)temp;
        }
    }

    /// <summary>
    /// Implementation of the conversion from display to device value.
    /// </summary>
    internal class MapToDeviceValueDegree : MapDegree
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDeviceValueDegree(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDeviceValueDegree"; } }

        /// <summary>
        /// Calculates the device value of the degree from the given display value.
        /// </summary>
        /// <returns>Device value in Latin unit</returns>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(displayValue);
        }
    }

    /// <summary>
    /// Implementation of the conversion from device to display value.
    /// </summary>
    internal class MapToDisplayValueDegree : MapDegree
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDisplayValueDegree(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDisplayValueDegree"; } }

        /// <summary>
        /// Calculates the display value of the degree from the given device value.
        /// </summary>
        /// <returns>Display value</returns>
        protected override Variant Calculate()
        {
            // Read as double and converted to long, so values beyond the int range are kept.
            long deviceValue = (long)Operands[0].Var.Value.DoubleValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
