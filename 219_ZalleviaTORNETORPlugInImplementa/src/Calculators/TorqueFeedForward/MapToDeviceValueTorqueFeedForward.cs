/*
 * Wraps MapTorqueFeedForward.CalculateDeviceValue as a one-operand calculator. The operand is read
 * as a double display value and converted to a truncated long device value. The feed-forward
 * factor is taken from the parameter set through the constructor's service provider.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueFeedForward
{
    class MapToDeviceValueTorqueFeedForward : MapTorqueFeedForward
    {
        public MapToDeviceValueTorqueFeedForward(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueTorqueFeedForward"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }
}
