/*
 * Wraps MapTorqueSmall.CalculateDisplayValue as a one-operand calculator. The operand is read as a
 * long device value and returned as a double on the 9268.2 scale, rounded to the Torque unit's
 * edit precision. The rated current is read through the constructor's service provider.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueSmall
{
    class MapToDisplayValueTorqueSmall : MapTorqueSmall
    {
        public MapToDisplayValueTorqueSmall(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueTorqueSmall"; } }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
