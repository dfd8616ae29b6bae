using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Gain
{
    /// <summary>
    /// Editor function converting a device gain to the display value through the MapGain base.
    /// </summary>
    public class MapToDisplayValueGain : MapGain
    {
        public MapToDisplayValueGain(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDisplayValueGain"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // Read as Int32, so the device gain is expected to fit in 32 bits.
            Int32 value = Operands[0].Var.Value.IntValue;


            return CalculateDisplayValue(value);
        }

    }
}
