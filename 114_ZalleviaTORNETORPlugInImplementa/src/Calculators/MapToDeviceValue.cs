/*
 * Specialises the shared device-value mapping for gain. The conversion is routed through the base
 * CalculateDeviceValue with the key "Gain".
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class MapToDeviceValue : CmmoBase.Calculators.MapToDeviceValue
    {
        public MapToDeviceValue(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        public static long CalculateGainDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Gain");
        }

        /// <summary>
        /// The instance override reuses the static method with this calculator's ServiceProvider.
        /// Code without an instance therefore gets the same gain result.
        /// </summary>
        protected override long CalculateGainDeviceValue(double displayValue)
        {
            return CalculateGainDeviceValue(ServiceProvider, displayValue);
        }
    }
}
