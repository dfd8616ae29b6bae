/*
 * Gain mapping for this device family: the static and instance methods both pass the display value
 * with the key "Gain" to the base CalculateDeviceValue.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Calculators
{
    public class MapToDeviceValue : CmmoBase.Calculators.MapToDeviceValue
    {
        public MapToDeviceValue(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public static long CalculateGainDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Gain");
        }

        /// <summary>
        /// Delegates to the static form with the inherited ServiceProvider, so both paths give the
        /// same result.
        /// </summary>
        protected override long CalculateGainDeviceValue(double displayValue)
        {
            return CalculateGainDeviceValue(ServiceProvider, displayValue);
        }
    }
}
