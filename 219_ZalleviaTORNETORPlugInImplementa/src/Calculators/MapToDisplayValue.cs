using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// This class converts a given device value to its corresponding display values.
    /// 
	/// Input: Device value, factor, number of digits
	/// 
	/// Output: Display Value
    /// </summary>    
	class MapToDisplayValue : FunctionCalc
	{		
        /// <summary>
        /// The operands are the raw device value, a divisor and the number of decimal places to
        /// round to.
        /// </summary>
        protected override Variant Calculate()
        {
            // The operand is read as a long and widened to double, so the division below is
            // floating point.
            double deviceValue = Operands[0].Var.Value.LongValue;
            
			double factor = Operands[1].Var.Value.DoubleValue;
            
			int noOfDigits =  Operands[2].Var.Value.IntValue;

			// Display = device / factor. For example, 1234 / 100 gives 12.34. A factor of 0 yields
			// infinity or NaN.
			double result = deviceValue/factor;
			
			// Math.Round throws ArgumentOutOfRangeException when noOfDigits is outside 0 to 15.
			return Math.Round(result, noOfDigits);
        }


        protected override int RequiredOperands
        {
			get { return 3; }
        }

        protected override int MaxOperands
        {
			get { return RequiredOperands; }
        }

        protected override string Operation
        {
			get { return "MapToDisplayValue"; }
        }
    }
}
