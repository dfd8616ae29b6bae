using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueHoming
{
    /// <summary>
    /// converts device value of the closed speed control's homing torque parameter to its corresponding display value
    /// </summary>
    class MapToDisplayValueTorqueHoming : TorqueHoming
    {
        /// <summary>
        /// Converts the homing torque device value to the display value.
        /// </summary>
        public MapToDisplayValueTorqueHoming(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueTorqueHoming"; } }

        /// <summary>
        /// The result is rounded to the edit precision of the Torque unit.
        /// </summary>
        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
