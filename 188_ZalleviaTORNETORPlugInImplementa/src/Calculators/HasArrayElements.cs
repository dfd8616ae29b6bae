using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    /// <summary>
    /// Class to check whether a variable array is empty or not.
    /// </summary>
    public class HasArrayElements : FunctionCalc
    {
        /// <summary>
        /// Returns the Calculated value 
        /// </summary>
        protected override Variant Calculate()
        {
            // The operand must be an ArrayVar, or this cast throws.
            ArrayVar array = (ArrayVar) base.Operands[0].Var;
            return array.Count > 0;
        }

        protected override string Operation
        {
            get
            {
                return "HasArrayElements";
            }
        }

        protected override int RequiredOperands
        {
            get
            {
                return 1;
            }
        }

        protected override int MaxOperands
        {
            get
            {
                return this.RequiredOperands;
            }
        }
    }
}
