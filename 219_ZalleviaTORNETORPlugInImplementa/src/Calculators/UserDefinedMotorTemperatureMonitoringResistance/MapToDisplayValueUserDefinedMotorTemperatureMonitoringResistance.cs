/*
 * Exposes, as a one-operand calculation, the device-to-display conversion of
 * MapUserDefinedMotorTemperatureMonitoringResistance. The long count is divided by 256 and rounded
 * to the edit precision of the Resistance unit.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.UserDefinedMotorTemperatureMonitoringResistance
{
    internal class MapToDisplayValueUserDefinedMotorTemperatureMonitoringResistance : MapUserDefinedMotorTemperatureMonitoringResistance
    {
        #region Constructors
        public MapToDisplayValueUserDefinedMotorTemperatureMonitoringResistance(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueUserDefinedMotorTemperatureMonitoringResistance"; }
        }

        protected override Variant Calculate()
        {
            // Example: the count 300 gives 1.171875, which is shown as 1.17 when the Resistance
            // unit's edit precision is 2.
            long deviceValue = Operands[0].Var.Value.LongValue;
            return (double) CalculateDisplayValue(ServiceProvider, deviceValue);
        }
        #endregion
    }
}
