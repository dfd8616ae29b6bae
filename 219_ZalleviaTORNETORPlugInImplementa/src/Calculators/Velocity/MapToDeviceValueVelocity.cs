/*
 * Wraps MapVelocity.CalculateDeviceValue as a one-operand calculator. The operand is read as a
 * double display value, multiplied by the two velocity factors from the parameter set, and
 * returned as a truncated long device value.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Velocity
{
    class MapToDeviceValueVelocity : MapVelocity
    {
        public MapToDeviceValueVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueVelocity"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }
}
