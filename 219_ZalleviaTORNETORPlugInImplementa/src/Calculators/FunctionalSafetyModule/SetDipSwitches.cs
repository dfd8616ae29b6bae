using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.FunctionalSafetyModule
{
    /// <summary>
    /// Transforms a dip switch block configuration into its ascii representation.
    /// </summary>
    internal class SetDipSwitches : FunctionCalc
    {
        #region Overrides of FunctionCalc

        protected override Variant Calculate()
        {
            // Get current dip switch setting.
            Variant param      = base.Operands[0].Var.Value;

            // Convert bit structure of the current dip switch block to a bit number and
            // compute the bit mask corresponding to the current dip switch block.
            Variable variable  = base.Operands[1].Var;
            // The bit number comes from the variable's name: "Item3" gives 3. Any other name
            // pattern makes Int32.Parse throw a FormatException.
            int      bitNumber = Int32.Parse( variable.Name.Remove(0, "Item".Length) );

            // Get access condition of the current visual element.
            Variant  locked    = base.Operands[2].Var.Value;

            // Compute access condition for the current visual element.
            Variant access     = locked;
            // When locked is false, the result stays false and the switch bit is not read at all.
            if ( locked )
            {
                access &= (0 != (param & (1 << bitNumber)));
            }

            // Return computed access condition.
            Variant isVisible = access;
            // Writes only in Debug builds; it has no effect on the result.
            System.Diagnostics.Debug.WriteLine( isVisible.ToString() );
            return isVisible;
        }

        protected override int RequiredOperands
        {
            get
            {
                return 3;
            }
        }

        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }

        protected override string Operation
        {
            get
            {
                return "SetDipSwitches";
            }
        }

        #endregion
    }
}
