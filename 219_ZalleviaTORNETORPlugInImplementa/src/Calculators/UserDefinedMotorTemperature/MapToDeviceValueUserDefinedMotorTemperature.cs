/*
 * Exposes, as a one-operand calculation, the display-to-device conversion of
 * MapUserDefinedMotorTemperature. The operand is read as a double, multiplied by 16 and truncated
 * to a long count.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTemperature
{
    internal class MapToDeviceValueUserDefinedMotorTemperature : MapUserDefinedMotorTemperature
    {
        #region Constructors
        public MapToDeviceValueUserDefinedMotorTemperature(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorTemperature"; }
        }

        protected override Variant Calculate()
        {
            // Example: 25.07 gives 401.12, which is truncated toward zero to 401.
            double displayValue = Operands[0].Var.Value.DoubleValue;
            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
        #endregion
    }
}
