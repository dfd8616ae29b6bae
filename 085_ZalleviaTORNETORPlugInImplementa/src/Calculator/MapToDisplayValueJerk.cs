/*
 * Converts a raw jerk device value to display form by dividing by a fixed 10000, with no axis,
 * unit lookup or rounding. Calculate passes its one operand straight through
 * CalculateDisplayValue.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    ///<summary>KC005835 / 2009-09-03:  Created.</summary>
    public class MapToDisplayValueJerk : FunctionCalc
    {
        ///<summary>KC005835 / 2009-09-03:  Created.</summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        ///<summary>KC005835 / 2009-09-03:  Created.</summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        ///<summary>KC005835 / 2009-09-03:  Created.</summary>
        protected override string Operation
        {
            get { return "MapToDisplayValueJerk"; }
        }

        ///<summary>KC005835 / 2009-09-03:  Created.</summary>
        public static double CalculateDisplayValue(long deviceValue)
        {
            // The double divisor keeps the fraction: 12345 gives 1.2345, and a negative device
            // value stays negative.
            return deviceValue / 10000.0;
        }

        ///<summary>KC005835 / 2009-09-03:  Created.</summary>
        protected override Variant Calculate()
        {
            Int64 deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(deviceValue);
        }
    }
}
