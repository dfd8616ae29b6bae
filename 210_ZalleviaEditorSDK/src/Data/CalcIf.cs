/*
 * Comparison operators. Each compares its two operands' values and casts the bool result to a
 * Variant.
 */
namespace Zallevia.EditorSDK.Data
{
	public class CalcEqual: BinaryCalc
	{
		protected override Variant Calculate()
		{
			// Equality uses whatever == means for Variant, while the ordering classes call
			// Greater, Less and their OrEqual forms.
			return (Variant) (Op1.Value == Op2.Value);
		}
		            
        protected override string Operation { get { return "=="; }}
	}

	public class CalcNotEqual: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return (Variant) (Op1.Value != Op2.Value);
		}
        	
		protected override string Operation { get { return "!="; }}
	}

	public class CalcGreater: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return (Variant) Op1.Value.Greater(Op2.Value);
		}

		protected override string Operation { get { return ">"; } }
	}

	public class CalcGreaterOrEqual: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return (Variant) Op1.Value.GreaterOrEqual(Op2.Value);
		}

        protected override string Operation { get { return ">="; } }
	}

	public class CalcLess: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return (Variant) Op1.Value.Less(Op2.Value);
		}

        protected override string Operation { get { return "<"; } }
	}

	public class CalcLessOrEqual: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return (Variant) Op1.Value.LessOrEqual(Op2.Value);
		}

		protected override string Operation { get { return "<="; } }
	}
}
