/*
 * Exposes, as a one-operand calculation, the device-to-display conversion of
 * MapUserDefinedMotorCurrent. The operand is read as a long count, and the rounded double from
 * CalculateDisplayValue is returned.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorCurrent
{
    internal class MapToDisplayValueUserDefinedMotorCurrent : MapUserDefinedMotorCurrent
    {
        #region Constructors
        public MapToDisplayValueUserDefinedMotorCurrent(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueUserDefinedMotorCurrent"; }
        }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;
            // The cast does not change the value, because CalculateDisplayValue already returns a
            // double. Example: 185360 counts give about 1.99999, which rounds to 2 at three
            // decimals of edit precision.
            return (double) CalculateDisplayValue(ServiceProvider, deviceValue);
        }
        #endregion
    }
}
