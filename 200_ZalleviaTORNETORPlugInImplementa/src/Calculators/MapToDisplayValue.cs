using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Calculators
{
    public class MapToDisplayValue : CmmoBase.Calculators.MapToDisplayValue
    {
        public MapToDisplayValue(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }

        protected override double CalculateGainDisplayValue(double deviceValue)
        {
            return CalculateDisplayValue(ServiceProvider, deviceValue, "Gain");
        }
    }
}
