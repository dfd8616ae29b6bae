using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PositionSearchRange
{
    /// <summary>
    /// Editor function converting a device search range integer to the rounded display position.
    /// </summary>
    public class MapToDisplayValuePositionSearchRange : MapPositionSearchRange
    {
        public MapToDisplayValuePositionSearchRange(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDisplayValuePositionSearchRange"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // Read as long because device positions can exceed the Int32 range.
            long value = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }

    }
}
