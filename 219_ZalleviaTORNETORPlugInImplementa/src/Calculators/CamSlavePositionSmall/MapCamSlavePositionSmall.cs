using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.CamSlavePositionSmall
{
    /// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
    /// </summary>
    internal abstract class MapCamSlavePositionSmall : EnhancedFunctionCalc
    {
        /// <summary>
        /// Same 2^16 scale as the small cam master format, but it uses the Position factors and
        /// unit.
        /// </summary>
        private const double POSITION_MAP_FACTOR = 65536.0;

        protected MapCamSlavePositionSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        /// <summary>
        /// Calculates the display value of the position from the given device value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value</param>
        /// <returns>Display value of the position</returns>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

            //Get unit type for determining output format.
            UnitType unitType = serviceProvider.UnitTable["Position"];

            // Example: 131072 device units with both factors 1 gives 2.0.
            double temp = deviceValue / POSITION_MAP_FACTOR / participationFactor / unitFactor;

            // Rounded to the edit precision of the "Position" unit.
            return Math.Round(temp, unitType.EditPrecision);
        }

        /// <summary>
        /// Calculates the device value of the position from the given display value.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="displayValue">Display value</param>
        /// <returns>Device value in Latin units</returns>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
            double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

            double temp = (displayValue * participationFactor * unitFactor * POSITION_MAP_FACTOR);

            // Rounds to the nearest integer.
            return (long)Math.Round(temp, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>
    /// Implementation of the conversion from display to device value.
    /// </summary>
    internal class MapToDeviceValueCamSlavePositionSmall : MapCamSlavePositionSmall
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDeviceValueCamSlavePositionSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider){}

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDeviceValueCamSlavePositionSmall"; } }

        /// <summary>
        /// Calculates the device value of the position from the given display value.
        /// </summary>
        /// <returns>Device value in Latin unit</returns>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Implementation of the conversion from device to display value.
    /// </summary>
    internal class MapToDisplayValueCamSlavePositionSmall : MapCamSlavePositionSmall
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDisplayValueCamSlavePositionSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

        protected override int RequiredOperands { get { return 1; } }

        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDisplayValueCamSlavePositionSmall"; } }

        /// <summary>
        /// Calculates the display value of the position from the given device value.
        /// </summary>
        /// <returns>Display value</returns>
        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
