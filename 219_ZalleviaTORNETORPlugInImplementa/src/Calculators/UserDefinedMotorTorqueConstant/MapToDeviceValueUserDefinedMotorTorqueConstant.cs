/*
 * Exposes, as a one-operand calculation, the display-to-device conversion of
 * MapUserDefinedMotorTorqueConstant. The double operand is scaled by 4096 over the unit factor,
 * raised to at least 41 and truncated to a long count.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTorqueConstant
{
    internal class MapToDeviceValueUserDefinedMotorTorqueConstant : MapUserDefinedMotorTorqueConstant
    {
        #region Constructors
        public MapToDeviceValueUserDefinedMotorTorqueConstant(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region implements FunctionCalc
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
            get { return "MapToDeviceValueUserDefinedMotorTorqueConstant"; }
        }

        protected override Variant Calculate()
        {
            // Example: with a unit factor of 1, a display value of 0.5 gives 0.5 × 4096 = 2048.
            double displayValue = Operands[0].Var.Value.DoubleValue;
            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
        #endregion
    }
}
