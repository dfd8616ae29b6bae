/*
 * Exposes MapTorqueConstant.CalculateDeviceValue as a one-operand calculator. The operand is read
 * as a double, multiplied by 4096 and truncated to an int, so 1.5 becomes 6144 and 0.0003 becomes
 * 1. The service provider only goes to the base constructor, and no parameters are read.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueConstant
{
    /// <summary>
    /// converts display value of the Torque constant parameter to its corresponding device value
    /// </summary>
    class MapToDeviceValueTorqueConstant : MapTorqueConstant
    {
        public MapToDeviceValueTorqueConstant(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueTorqueConstant"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(displayValue);
        }
    }
}
