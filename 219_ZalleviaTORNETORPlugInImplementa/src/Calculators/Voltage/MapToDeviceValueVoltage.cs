/*
 * Exposes MapVoltage.CalculateDeviceValue as a one-operand calculator. The operand is read as a
 * double display value, multiplied by 65535 and truncated to an int, without consulting the
 * service provider.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Voltage
{
    class MapToDeviceValueVoltage : MapVoltage
    {
        public MapToDeviceValueVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueVoltage"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(displayValue);
        }
    }
}
