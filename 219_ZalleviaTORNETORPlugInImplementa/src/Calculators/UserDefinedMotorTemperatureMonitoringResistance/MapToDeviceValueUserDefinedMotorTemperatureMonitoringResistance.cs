/*
 * Exposes, as a one-operand calculation, the display-to-device conversion of
 * MapUserDefinedMotorTemperatureMonitoringResistance. The operand is read as a double, multiplied
 * by the fixed factor 256 and truncated to a long count.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTemperatureMonitoringResistance
{
    internal class MapToDeviceValueUserDefinedMotorTemperatureMonitoringResistance : MapUserDefinedMotorTemperatureMonitoringResistance
    {
        #region Constructors
        public MapToDeviceValueUserDefinedMotorTemperatureMonitoringResistance(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorTemperatureMonitoringResistance"; }
        }

        protected override Variant Calculate()
        {
            // Example: 1.001 gives 256.256, which is truncated to 256. This is the same count as
            // 1.0, so small fractions below one count are lost.
            double displayValue = Operands[0].Var.Value.DoubleValue;
            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
        #endregion
    }
}
