/*
 * Function-style bases with a fixed number of operands. They keep the call-style name from
 * FunctionCalc but require, and allow, exactly one or exactly two operands.
 */
namespace Zallevia.EditorSDK.Data
{
	public abstract class UnaryFunctionCalc : FunctionCalc
	{
		protected Variable Op;

		/// <summary>
		/// Caches the first operand in Op for Calculate; Op becomes null once no operands remain.
		/// </summary>
		protected override void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
		{
			if (Operands.Count >= 1)
				Op = Operands[0].Var;
			else
				Op = null;
			base.OnOperandsChanged(default(System.ComponentModel.CollectionChangeAction), operand);
		}
        
        protected override int RequiredOperands { get { return 1; }}

		protected override int MaxOperands { get { return 1;}}
	}

	public abstract class BinaryFunctionCalc : FunctionCalc
	{
		protected Variable Op1;
		protected Variable Op2;

		protected override void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
		{
			if (Operands.Count >= 1)
				Op1 = Operands[0].Var;
			else
				Op1 = null;
			if (Operands.Count >= 2)
				Op2 = Operands[1].Var;
			else
				Op2 = null;
			base.OnOperandsChanged(default(System.ComponentModel.CollectionChangeAction), operand);
		}

        protected override int RequiredOperands { get { return 2; }}

		protected override int MaxOperands { get { return 2;}}
	}
}
