using System;

namespace Zallevia.EditorSDK.Data
{
/* Operations implemented here are:
	casts: ToInt(), ToUInt(), ToLong(), ToULong(), ToString()
*/
// int type cast

	// operation "ToInt(value)" - convert value to 'int' type
	public class CalcToInt: UnaryFunctionCalc
	{
		/// <summary>
		/// The conversion rules live in the Variant's IntValue, so overflow and string parsing
		/// behave as that property defines them.
		/// </summary>
		protected override Variant Calculate() { return new VariantInt(Op.Value.IntValue); }
			
		protected override string Operation { get { return "ToInt"; }}
	}
// unsigned int type cast

	// operation "ToUInt(value)" - convert value to 'uint' type
	public class CalcToUInt: UnaryFunctionCalc
	{
		protected override Variant Calculate() { return new VariantUInt(Op.Value.UIntValue); }
			
		protected override string Operation { get { return "ToUInt"; }}
	}

// long type cast

	// operation "ToLong(value)" - convert value to 'long' type
	public class CalcToLong: UnaryFunctionCalc
	{
		protected override Variant Calculate() { return new VariantLong(Op.Value.LongValue); }
			
		protected override string Operation { get { return "ToLong"; }}
	}

// unsigned long type cast

	// operation "ToULong(value)" - convert value to 'ulong' type
	public class CalcToULong: UnaryFunctionCalc
	{
		protected override Variant Calculate() { return new VariantULong(Op.Value.ULongValue); }
			
		protected override string Operation { get { return "ToULong"; }}
	}

// string type cast

	// operation "ToString(value)" - convert value to 'string' type
	public class CalcToString: UnaryFunctionCalc
	{
		/// <summary>
		/// The result is always a new VariantString, even when the operand already holds a string.
		/// </summary>
		protected override Variant Calculate() { return new VariantString(Op.Value.StringValue); }
			
		protected override string Operation { get { return "ToString"; }}
	}

// Count
	// operation "GetCount(value)" - get the number of elements in a complex variable
	public class CalcGetCount: UnaryFunctionCalc
	{
		protected override Variant Calculate()
		{
			// Only a ComplexVar has a member count; any other operand, including a scalar, makes
			// the call throw rather than return zero.
			ComplexVar cv = Op as ComplexVar;
			if(cv != null) {
				return new VariantInt(cv.Count);
			} else
				throw new VarException("Calculator.CalcGetCount(): variable is not a ComplexVar!");
		}
			
		protected override string Operation { get { return "GetCount"; }}
	}
}
