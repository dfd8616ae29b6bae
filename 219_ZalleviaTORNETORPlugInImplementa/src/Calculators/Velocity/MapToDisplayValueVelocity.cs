/*
 * Wraps MapVelocity.CalculateDisplayValue as a one-operand calculator. The operand is read as a
 * long device value, divided by the two velocity factors, and rounded to the Velocity unit's edit
 * precision.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Velocity
{
    class MapToDisplayValueVelocity : MapVelocity
    {
        public MapToDisplayValueVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueVelocity"; } }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
