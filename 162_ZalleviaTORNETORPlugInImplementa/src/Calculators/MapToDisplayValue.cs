/*
 * Gain mapping for this device family: the static and instance methods both pass the device value
 * with the key "Gain" to the base CalculateDisplayValue.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Calculators
{
    public class MapToDisplayValue : CmmoBase.Calculators.MapToDisplayValue
    {
        public MapToDisplayValue(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static double CalculateGainDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Gain");
        }

        /// <summary>
        /// Delegates to the static form with the inherited ServiceProvider, so both paths give the
        /// same result.
        /// </summary>
        protected override double CalculateGainDisplayValue(double deviceValue)
        {
            return CalculateGainDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
