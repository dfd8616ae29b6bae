/*
 * Exposes, as a one-operand calculator function, the value that CmmpAsLogic.IsM3Controller returns
 * for the operand's string value.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    public class MemoryCardSupport : FunctionCalc
	{
		#region ServiceOperations

        protected override Variant Calculate()
        {
            // The operand's variable is taken through an as cast to StringVar, so this function
            // expects a string operand.
            StringVar operand1 = this.Operands[0].Var as StringVar; 
            return CmmpAsLogic.IsM3Controller(operand1.Value);
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }
        protected override string Operation
        {
            get { return "MemoryCardSupport"; }
        }


		#endregion
    }
}
