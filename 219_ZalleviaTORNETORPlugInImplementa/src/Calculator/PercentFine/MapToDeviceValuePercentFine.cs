using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PercentFine
{
    /// <summary>
    /// Editor function converting a fine display percentage to the device integer.
    /// </summary>
    public class MapToDeviceValuePercentFine : MapPercentFine 
    {
        public MapToDeviceValuePercentFine(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValuePercentFine"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // Double input, so fractional percentages reach the conversion.
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(value);
        }

    }
}
