/*
 * Maps a raw temperature device value to its display value by a fixed division, with no unit
 * lookup, axis or rounding; Calculate forwards its single operand to the static method.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    ///<summary>KC005835 / 2009-08-20:  Created.</summary>
    public class MapToDisplayValueTemperature : FunctionCalc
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
            get { return "MapToDisplayValueTemperature"; }
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        public static double CalculateDisplayValue(long deviceValue)
        {
            // The double literal keeps the fraction: 408 gives 25.5, and a negative device value
            // gives a negative temperature.
            return deviceValue / 16.0;
        }

        ///<summary>KC005835 / 2009-08-20:  Created.</summary>
        protected override Variant Calculate()
        {
            Int64 deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(deviceValue);
        }
    }
}
