/*
 * Exposes MapWeight.CalculateDeviceValue as a one-operand calculator. The operand is read as a
 * double display value, multiplied by 1000 in decimal arithmetic and truncated to a long, without
 * using the service provider.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Weight
{
    class MapToDeviceValueWeight : MapWeight
    {
        public MapToDeviceValueWeight(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueWeight"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(displayValue);
        }
    }
}
