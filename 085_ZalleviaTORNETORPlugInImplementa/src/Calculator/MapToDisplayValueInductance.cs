/*
 * Maps a raw inductance device value to its display value by a fixed division, with no unit
 * lookup, axis or rounding; Calculate forwards its single operand to the static method.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    ///<summary>KC005835 / 2009-08-20:  Created.</summary>
    public class MapToDisplayValueInductance : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MapToDisplayValueInductance"; }
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        public static double CalculateDisplayValue(long deviceValue)
        {
            // The double literal keeps the fraction: 24576 gives 1.5 and 16384 gives 1.0.
            return deviceValue / 16384.0;
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        protected override Variant Calculate()
        {
            Int64 deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(deviceValue);
        }
    }
}
