/*
 * Exposes MapVoltage.CalculateDisplayValue as a one-operand calculator. The operand is read as an
 * int device value, divided by 65535 and rounded to the Voltage unit's edit precision from the
 * constructor's service provider.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Voltage
{
    class MapToDisplayValueVoltage : MapVoltage
    {
        public MapToDisplayValueVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueVoltage"; } }

        protected override Variant Calculate()
        {
            int deviceValue = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
