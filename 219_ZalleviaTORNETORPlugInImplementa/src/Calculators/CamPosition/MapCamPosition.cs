using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.CamPosition
{
    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapCamPosition : EnhancedFunctionCalc
    {
        /// <summary>
        /// This scale is 2^32, unlike the 2^32 − 1 used for the dead range.
        /// </summary>
        private const double POSITION_MAP_FACTOR = 4.294967296e9;

        protected MapCamPosition(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
        /// Calculates the display value of the position from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value</param>
        /// <returns>Display value of the position</returns>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, decimal deviceValue)
        {
            double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.CamMasterPosition.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.CamMasterPosition.Value;

            //Get unit type for determining output format.
            UnitType unitType = serviceProvider.UnitTable["CamMasterPosition"];

            // Goes through double, so device values above 2^53 lose precision.
            double temp = System.Convert.ToDouble(deviceValue) / POSITION_MAP_FACTOR / participationFactor / unitFactor;

            // Rounded to the edit precision of the "CamMasterPosition" unit.
            return Math.Round(temp, unitType.EditPrecision);
        }

        /// <summary>
        /// Calculates the device value of the position from the given display value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="displayValue">Display value</param>
        /// <returns>Device value in Latin units</returns>
        public static decimal CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.CamMasterPosition.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.CamMasterPosition.Value;

            // Example: display 0.5 with both factors 1 gives 2,147,483,648.
            double temp = (displayValue * participationFactor * unitFactor * POSITION_MAP_FACTOR);

            // Converts to decimal without truncation, so fractional device units are kept.
            // Convert.ToDecimal throws OverflowException for NaN, infinity or results beyond the
            // decimal range.
            return System.Convert.ToDecimal(temp);
        }
    }

    /// <summary>
    /// Implementation of the conversion from display to device value.
    /// </summary>
    internal class MapToDeviceValueCamPosition : MapCamPosition
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDeviceValueCamPosition(IEditorServiceProvider serviceProvider)
            : base(serviceProvider){}

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDeviceValueCamPosition"; } }

        /// <summary>
        /// Calculates the device value of the position from the given display value.
        /// </summary>
        /// <returns>Device value</returns>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Implementation of the conversion from device to display value.
    /// </summary>
    internal class MapToDisplayValueCamPosition : MapCamPosition
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDisplayValueCamPosition(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDisplayValueCamPosition"; } }

        /// <summary>
        /// Calculates the display value of the position from the given device value.
        /// </summary>
        /// <returns>Display value</returns>
        protected override Variant Calculate()
        {
            decimal deviceValue = Operands[0].Var.Value.DecimalValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
