using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Gain
{
    /// <summary>
    /// Editor function converting a display gain to the device value through the MapGain base.
    /// </summary>
    public class MapToDeviceValueGain : MapGain 
    {
        public MapToDeviceValueGain(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        #region ServiceOperations

        /// <summary>
        /// Gets required operands to execute function 
        /// </summary>
        protected override int RequiredOperands
        {
            // Exactly one operand; MaxOperands equals it.
            get { return 1; }
        }
        /// <summary>
        /// Gets Max operands to execute function
        /// </summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }
        /// <summary>
        /// Get opeartion name of the function
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDeviceValueGain"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // Double input, so fractional gains reach the conversion.
            double value = Operands[0].Var.Value.DoubleValue;


            return CalculateDeviceValue(value);
        }

    }
}
