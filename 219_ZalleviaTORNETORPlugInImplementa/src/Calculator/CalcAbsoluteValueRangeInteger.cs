/*
 * Takes the integer part of a display double, and emits uint.MaxValue for inputs between -1 and 0.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class CalcAbsoluteValueRangeInteger : FunctionCalc
  {
    protected override Variant Calculate()
    {
      double displayvalue = Operands[0].Var.Value.DoubleValue;
      // The int cast truncates toward zero, so 3.7 gives 3 and -0.4 gives 0, which loses the sign.
      long integervalue = (int) displayvalue;

      if ((integervalue == 0) && (displayvalue < 0))
      {
        return uint.MaxValue;
      }

      return integervalue;

    }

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
      get { return "CalcAbsoluteValueRangeInteger"; }
    }
  }
}
