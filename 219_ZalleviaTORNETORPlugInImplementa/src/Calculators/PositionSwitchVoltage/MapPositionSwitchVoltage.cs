/*
 * Converts position-switch voltage values between display and device form, using a fixed 2^16
 * scale and the ratio of the real feed constant from the parameter set. The display direction
 * multiplies by the ratio and the device direction divides by it, so the two are inverses apart
 * from truncation. Unlike the other mappings here that use a unit table, the display value is
 * returned unrounded and no unit lookup is made. MapToDeviceValuePositionSwitchVoltage takes one
 * double operand and MapToDisplayValuePositionSwitchVoltage takes one int operand.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.PositionSwitchVoltage
{
    abstract class MapPositionSwitchVoltage : EnhancedFunctionCalc
    {
        private const double VOLTAGE_MAP_FACTOR = 65536d; //2 ^ 16;

        protected MapPositionSwitchVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        #region Static Methods

        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue)
        {
            // The ratio is read again on each call.
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Configuration.FeedConstantReal.Ratio.Value;

            // The int is promoted to double before multiplying, so no integer overflow arises;
            // with ratio 2, 98304 * 2 / 65536 gives 3.
            double result = (deviceValue * standardFactor / VOLTAGE_MAP_FACTOR);
            return result;
        }

        public static int CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double standardFactor = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Configuration.FeedConstantReal.Ratio.Value;

            double result = (displayValue / standardFactor * VOLTAGE_MAP_FACTOR);

            // With ratio 2, 3 / 2 * 65536 gives 98304; any fractional result is truncated toward
            // zero.
            return (int)result;
        }
        #endregion
    }

    class MapToDeviceValuePositionSwitchVoltage : MapPositionSwitchVoltage
    {
        public MapToDeviceValuePositionSwitchVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get
            {
                return "MapToDeviceValuePositionSwitchVoltage";
            }
        }

        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, value); 
        }
    }


    class MapToDisplayValuePositionSwitchVoltage : MapPositionSwitchVoltage
    {
        public MapToDisplayValuePositionSwitchVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get
            {
                return "MapToDisplayValuePositionSwitchVoltage";
            }
        }

        protected override Variant Calculate()
        {
            int value = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(ServiceProvider, value); 
        }
    }
}
