/*
 * Converts a raw time value from the device into display form by dividing by a fixed 10000, with
 * no axis, unit lookup or rounding. Calculate reads its one operand and passes it through
 * CalculateDisplayValue.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    ///<summary>KC005835 / 2009-08-20:  Created.</summary>
    public class MapToDisplayValueTime : FunctionCalc
    {
        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        protected override string Operation
        {
            get { return "MapToDisplayValueTime"; }
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        public static double CalculateDisplayValue(long deviceValue)
        {
            // The double divisor keeps the fraction: 15000 gives 1.5, and zero gives zero.
            return deviceValue / 10000.0;
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        protected override Variant Calculate()
        {
            Int64 deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(deviceValue);
        }
    }
}
