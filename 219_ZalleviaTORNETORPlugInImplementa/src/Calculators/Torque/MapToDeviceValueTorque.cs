/*
 * Wraps MapTorque.CalculateDeviceValue as a one-operand calculator. The operand is read as a
 * double display value and converted to a truncated long device value, with the rated current
 * looked up through the service provider given to the constructor.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Torque
{
    class MapToDeviceValueTorque : MapTorque
    {
        public MapToDeviceValueTorque(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueTorque"; } }

        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }
}
