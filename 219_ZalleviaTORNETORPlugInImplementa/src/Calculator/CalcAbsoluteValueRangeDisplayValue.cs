/*
 * Joins an integer part and a 32-bit fraction word into one display double; an integer part of
 * uint.MaxValue marks a value between -1 and 0.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class CalcAbsoluteValueRangeDisplayValue : FunctionCalc
  {
    protected override Variant Calculate()
    {
      long intvalue = Operands[0].Var.Value.LongValue;
      uint floatvalue = unchecked((uint) Operands[1].Var.Value.IntValue);
      // Fraction word 2147483648 becomes about 0.5 after rounding to three places.
      var remainder = Math.Round(floatvalue/(double) UInt32.MaxValue, 3);

      // CalcAbsoluteValueRangeInteger emits this marker.
      if (intvalue == uint.MaxValue)
      {
        return (-remainder);
      }

      return intvalue + remainder;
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
      get { return "CalcAbsoluteValueRangeDisplayValue"; }
    }
  }
}
