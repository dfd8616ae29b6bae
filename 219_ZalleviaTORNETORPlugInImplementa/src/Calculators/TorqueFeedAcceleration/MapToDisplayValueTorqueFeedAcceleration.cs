using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueFeedAcceleration
{
    /// <summary>
    /// converts device value of the closed speed control's acceleration feed forward parameter to its corresponding display value
    /// </summary>
    class MapToDisplayValueTorqueFeedAcceleration : MapTorqueFeedAcceleration
    {
        /// <summary>
        /// Converts the acceleration feed forward device value to the display value.
        /// </summary>
        public MapToDisplayValueTorqueFeedAcceleration(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueTorqueFeedAcceleration"; } }

        /// <summary>
        /// Rated current is read through ServiceProvider, so the displayed value changes whenever
        /// the motor rated current changes.
        /// </summary>
        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
