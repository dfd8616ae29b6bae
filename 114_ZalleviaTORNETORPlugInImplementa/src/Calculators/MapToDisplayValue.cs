/*
 * Specialises the shared display-value mapping for gain. The conversion is routed through the base
 * CalculateDisplayValue with the key "Gain".
 */
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class MapToDisplayValue : CmmoBase.Calculators.MapToDisplayValue
    {
        public MapToDisplayValue(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        public static double CalculateGainDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Gain");
        }

        /// <summary>
        /// The override delegates to the static method with this calculator's ServiceProvider.
        /// Static and instance callers therefore produce identical gain display values.
        /// </summary>
        protected override double CalculateGainDisplayValue(double deviceValue)
        {
            return CalculateGainDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
