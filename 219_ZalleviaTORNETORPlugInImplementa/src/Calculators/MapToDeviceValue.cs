using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// This class converts a given display value to its corresponding device value w.r.t the given map factor
	/// 
	/// Input: Value, Factor
	/// 
	/// Output: Device Value
    /// </summary>    
	class MapToDeviceValue : FunctionCalc
	{		
        /// <summary>
        /// Takes two operands: the display value and a multiplier. The result is limited to the
        /// symmetric range of plus or minus Int32.MaxValue.
        /// </summary>
        protected override Variant Calculate()
        {
            double displayValue = Operands[0].Var.Value.DoubleValue;
            double factor = Operands[1].Var.Value.DoubleValue;

			// If either operand is within 0.009 of zero, the result is 0, so display values such
			// as 0.005 map to 0 whatever the factor.
			if (Math.Abs(displayValue - 0) < 0.009 || Math.Abs(factor-0) < 0.009)
			{
				return 0;
			}

			// The product is truncated toward zero. For example, 12.7 * 10 gives 127.
			long deviceValue =  (long)(displayValue * factor);

			if(deviceValue > Int32.MaxValue) 
			{
				deviceValue = Int32.MaxValue;
			}
			else if ( deviceValue < -1 * Int32.MaxValue)
			{
				// The lower bound is -Int32.MaxValue, not Int32.MinValue, so the range stays
				// symmetric.
				deviceValue = -1 * Int32.MaxValue;
			}
			
			return deviceValue; 
        }

        protected override int RequiredOperands
        {
			get { return 2; }
        }

        protected override int MaxOperands
        {
			get { return RequiredOperands; }
        }

        protected override string Operation
        {
			get { return "MapToDeviceValue"; }
        }
    }
}
