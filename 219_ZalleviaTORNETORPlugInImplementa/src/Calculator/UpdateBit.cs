using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Expression function that sets or clears the bits of a mask in a register value; operand 0
	/// chooses set (true) or clear (false).
	/// </summary>
	public class UpdateBit : FunctionCalc
	{
		protected override Variant Calculate()
		{
			//  |  Operand0  |  Operand1 |  Operand2 | Return
			//1.|    false   |  original |   toClear |  original without toClear bit
			//2.|    false   |  register |   toClear |  register without toClear bit
			//3.|    true    |  original |    toSet  |  original with toSet bit
			//4.|    true    |  register |    toSet  |  register with toSet bit
			//
			bool clear = Operands[0].Var.Value.BoolValue;

			//force call of ALL operands
			if (Operands[1].Var.Value.IsLong)
			{
				//types are long
				long original = Operands[1].Var.Value.LongValue;
				// Operand 1 alone decides long or int arithmetic; the mask is read in that same
				// width.
				long toWorkWith = Operands[2].Var.Value.LongValue;

				// The flag named clear actually selects setting: true ORs the mask in, false masks
				// it out, matching the table above.
				if (clear) //set bit
					original |= toWorkWith;
				else       //clear bit
					original &= ~toWorkWith;

				return original;
			}
			else
			{
				//types are int
				int original = Operands[1].Var.Value.IntValue;
				int toWorkWith = Operands[2].Var.Value.IntValue;

				if (clear) //set bit
					original |= toWorkWith;
				else       //clear bit
					original &= ~toWorkWith;

				return original;
			}
		}

		/// <summary>
		/// Exactly three operands are accepted: the flag, the value and the mask.
		/// </summary>
		protected override int RequiredOperands
		{
			get { return 3; }
		}

		protected override int MaxOperands
		{
			get { return 3; }
		}

		protected override string Operation
		{
			get { return "UpdateBit"; }
		}
	}
}
