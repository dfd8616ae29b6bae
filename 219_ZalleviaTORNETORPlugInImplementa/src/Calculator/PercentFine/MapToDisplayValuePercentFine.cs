using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PercentFine
{
    /// <summary>
    /// Editor function converting a fine device percentage to the rounded display value.
    /// </summary>
    public class MapToDisplayValuePercentFine : MapPercentFine
    {
        public MapToDisplayValuePercentFine(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDisplayValuePercentFine"; }
        }
        #endregion
        protected override Variant  Calculate()
        {
            // Read as Int32 and widened to long for CalculateDisplayValue.
            Int32 value = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }

    }
}
