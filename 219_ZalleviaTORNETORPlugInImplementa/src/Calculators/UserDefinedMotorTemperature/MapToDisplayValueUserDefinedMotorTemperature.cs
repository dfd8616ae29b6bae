/*
 * Exposes, as a one-operand calculation, the device-to-display conversion of
 * MapUserDefinedMotorTemperature. The operand is read as a long count and divided by 16, with no
 * rounding.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTemperature
{
    internal class MapToDisplayValueUserDefinedMotorTemperature : MapUserDefinedMotorTemperature
    {
        #region Constructors
        public MapToDisplayValueUserDefinedMotorTemperature(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueUserDefinedMotorTemperature"; }
        }

        protected override Variant Calculate()
        {
            // Example: the count 401 gives 25.0625, returned with all its decimals.
            long deviceValue = Operands[0].Var.Value.LongValue;
            return (double)CalculateDisplayValue(ServiceProvider, deviceValue);
        }
        #endregion
    }
}
