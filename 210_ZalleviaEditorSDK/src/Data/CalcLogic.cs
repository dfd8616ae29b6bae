/*
 * Bitwise and logical operators, each passing its operands' values to the matching Variant method
 * or operator.
 */
namespace Zallevia.EditorSDK.Data
{
	public class CalcAnd: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.And(Op2.Value);
		}

        protected override string Operation { get { return "&"; } }
	}

	public class CalcOr: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.Or(Op2.Value);
		}

		protected override string Operation { get { return "|"; } }
	}

	public class CalcXor: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.Xor(Op2.Value);
		}
		protected override string Operation { get { return "^"; } }
	}

	public class CalcShiftRight: BinaryCalc
	{
		protected override Variant Calculate()
		{
			// The shift count is the second operand's IntValue, whatever that operand's own type
			// is.
			return Op1.Value.ShiftRight(Op2.Value.IntValue);
		}

		protected override string Operation { get { return ">>"; } }
	}

	public class CalcShiftLeft: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.ShiftLeft(Op2.Value.IntValue);
		}

		protected override string Operation { get { return "<<"; } }
	}

	/// <summary>
	/// Shares the symbol '-' with CalcSub. The factory keys it as 'unary-', and UnaryCalc names it
	/// '-x' rather than '(a - b)'.
	/// </summary>
	public class CalcNeg: UnaryCalc
	{
		protected override Variant Calculate()
		{
			return -Op.Value;
		}
        
		protected override string Operation { get { return "-"; }}
	}

	public class CalcNot: UnaryCalc
	{
		protected override Variant Calculate()
		{
			return !Op.Value;
		}
        
		protected override string Operation { get { return "!"; }}
	}
	
	public class CalcComplement : UnaryCalc
	{
		protected override Variant Calculate()
		{
			return ~Op.Value;
		}

        protected override string Operation { get { return "~"; } }
	}
}
