using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueHoming
{
    /// <summary>
    /// converts display value of the closed speed control's homing torque parameter to its corresponding device value
    /// </summary>
    class MapToDeviceValueTorqueHoming : TorqueHoming
    {
        /// <summary>
        /// Converts the homing torque display value to the device value.
        /// </summary>
        public MapToDeviceValueTorqueHoming(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueTorqueHoming"; } }

        /// <summary>
        /// The result depends on the motor rated current that is read through ServiceProvider.
        /// </summary>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }
}
