using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueFeedAcceleration
{
    /// <summary>
    /// converts display value of the closed speed control's acceleration feed forward parameter to its corresponding device value
    /// </summary>
    class MapToDeviceValueTorqueFeedAcceleration : MapTorqueFeedAcceleration
    {
        /// <summary>
        /// Converts the acceleration feed forward display value to the device value.
        /// </summary>
        public MapToDeviceValueTorqueFeedAcceleration(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDeviceValueTorqueFeedAcceleration"; } }

        /// <summary>
        /// Rated current is read through ServiceProvider, so the result depends on the currently
        /// loaded motor parameters.
        /// </summary>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }
}
