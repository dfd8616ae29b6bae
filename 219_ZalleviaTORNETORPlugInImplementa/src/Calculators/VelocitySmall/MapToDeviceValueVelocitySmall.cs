/*
 * Wraps MapVelocitySmall.CalculateDeviceValue as a one-operand calculator. The operand is read as
 * a double display value, multiplied by both velocity factors, divided by 10 and returned as a
 * truncated long device value.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.VelocitySmall
{
    class MapToDeviceValueVelocitySmall : MapVelocitySmall
    {
        public MapToDeviceValueVelocitySmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueVelocitySmall"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }
}
