using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PositionSearchRange
{
    /// <summary>
    /// Editor function converting a display search range to the device position integer.
    /// </summary>
    public class MapToDeviceValuePositionSearchRange : MapPositionSearchRange 
    {
        public MapToDeviceValuePositionSearchRange(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValuePositionSearchRange"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // Double input, so fractional ranges reach the multiplication.
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(value);
        }
    }
}
