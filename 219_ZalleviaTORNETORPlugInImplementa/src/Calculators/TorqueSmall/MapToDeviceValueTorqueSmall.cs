/*
 * Wraps MapTorqueSmall.CalculateDeviceValue as a one-operand calculator. The operand is read as a
 * double display value and returned as a truncated long device value on the 9268.2 scale. The
 * rated current is read through the constructor's service provider.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueSmall
{
    class MapToDeviceValueTorqueSmall : MapTorqueSmall
    {
        public MapToDeviceValueTorqueSmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueTorqueSmall"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }
}
