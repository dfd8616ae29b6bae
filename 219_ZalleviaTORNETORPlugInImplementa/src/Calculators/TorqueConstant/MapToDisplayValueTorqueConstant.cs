/*
 * Exposes MapTorqueConstant.CalculateDisplayValue as a one-operand calculator. The operand is read
 * as an int and divided by 4096 with no rounding, so 6144 gives 1.5 and 1 gives 0.000244140625.
 * The conversion reads nothing through the service provider.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueConstant
{
    /// <summary>
    /// converts device value of the Torque constant parameter to its corresponding display value
    /// </summary>
    class MapToDisplayValueTorqueConstant : MapTorqueConstant
    {
        public MapToDisplayValueTorqueConstant(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueTorqueConstant"; } }

        protected override Variant Calculate()
        {
            int deviceValue = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(deviceValue);
        }
    }
}
