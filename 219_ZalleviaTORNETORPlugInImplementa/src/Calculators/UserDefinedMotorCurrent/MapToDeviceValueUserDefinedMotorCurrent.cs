/*
 * Exposes, as a one-operand calculation, the display-to-device conversion of
 * MapUserDefinedMotorCurrent. The operand is read as a double, and the long count from
 * CalculateDeviceValue is returned.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorCurrent
{
    internal class MapToDeviceValueUserDefinedMotorCurrent : MapUserDefinedMotorCurrent
    {
        #region Constructors
        public MapToDeviceValueUserDefinedMotorCurrent(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorCurrent"; }
        }

        protected override Variant Calculate()
        {
            // Example: a display value of 2.0 becomes 2.0 × 92680.49 = 185360.97, which is
            // truncated toward zero to 185360.
            double displayValue = Operands[0].Var.Value.DoubleValue;
            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
        #endregion
    }
}
