/*
 * Converts a raw jog switching time from the device into display form by dividing by a fixed
 * 10000, with no axis, unit lookup or rounding. Calculate reads its one operand and passes it
 * through CalculateDisplayValue.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    ///<summary>KC005835 / 2009-09-03:  Created.</summary>
    public class MapToDisplayValueJogSwitchingTime : FunctionCalc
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
            get { return "MapToDisplayValueJogSwitchingTime"; }
        }

        ///<summary>KC005835 / 2009-09-03:  Created.</summary>
        public static double CalculateDisplayValue(long deviceValue)
        {
            // The double divisor keeps the fraction: 2500 gives 0.25, and zero gives zero.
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
