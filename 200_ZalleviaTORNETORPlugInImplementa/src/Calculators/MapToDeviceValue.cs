using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Calculators
{
    public class MapToDeviceValue : CmmoBase.Calculators.MapToDeviceValue
    {
        public MapToDeviceValue(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        protected override long CalculateGainDeviceValue(double displayValue)
        {
            return CalculateDeviceValue(ServiceProvider, displayValue, "Gain");
        }
    }
}
