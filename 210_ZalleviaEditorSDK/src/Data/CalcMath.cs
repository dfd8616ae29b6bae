/*
 * Arithmetic operators, Abs, conversions to floating and decimal types, and Min. The binary
 * operators pass both operand values to the matching Variant arithmetic method. The conversions
 * read the operand value's property for the target type and wrap it in a new Variant of that type.
 */
using System;

namespace Zallevia.EditorSDK.Data
{
	public class CalcAdd: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.Add(Op2.Value);
		}

        protected override string Operation { get { return "+"; } }
	}

	public class CalcSub: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.Sub(Op2.Value);
		}
		protected override string Operation { get { return "-"; }}
	}

	public class CalcMul: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.Mul(Op2.Value);
		}

        protected override string Operation { get { return "*"; } }
	}

	public class CalcDiv: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.Div(Op2.Value);
		}
		protected override string Operation { get { return "/"; } }
	}

	public class CalcMod: BinaryCalc
	{
		protected override Variant Calculate()
		{
			return Op1.Value.Mod(Op2.Value);
		}

		protected override string Operation { get { return "%"; } }
	}

	// operation "Abs(value)" - return absolute value
	public class CalcAbs: UnaryFunctionCalc
	{
		protected override Variant Calculate()
		{
			return Op.Value.Abs();
		}

		protected override string Operation { get { return "Abs"; }}
	}

	// operation "ToFloat(value)" - convert value to 'float' type
	public class CalcToFloat: UnaryFunctionCalc
	{
		protected override Variant Calculate()
		{
			return new VariantFloat(Op.Value.FloatValue);
		}
			
		protected override string Operation { get { return "ToFloat"; }}
	}

	// operation "ToDouble(value)" - convert value to 'double' type
	public class CalcToDouble: UnaryFunctionCalc
	{
		protected override Variant Calculate()
		{
			return new VariantDouble(Op.Value.DoubleValue);
		}
			
		protected override string Operation { get { return "ToDouble"; }}
	}
	// operation "ToDecimal(value)" - convert value to 'Decimal' type
	public class CalcToDecimal: UnaryFunctionCalc
	{
		protected override Variant Calculate()
		{
			return new VariantDecimal(Op.Value.DecimalValue);
		}
			
		protected override string Operation { get { return "ToDecimal"; }}
	}

	// operation "Min(value1, value2)" - return the smaller of value1 and value2
	public class CalcMin: BinaryFunctionCalc
	{
		protected override Variant Calculate()
		{
			// Reads each operand's Value once, so the comparison and the result use the same two
			// values.
			Variant a = Op1.Value, b = Op2.Value;
			// Returns a only when it is strictly less than b, so equal values yield b: Min(2, 2)
			// returns the second operand's value.
			if(a.Less(b))
				return a;
			else
				return b;
		}
			
		protected override string Operation { get { return "Min"; }}
	}
}
