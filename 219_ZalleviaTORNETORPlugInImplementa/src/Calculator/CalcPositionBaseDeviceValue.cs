/*
 * Multiplies a display double by 2^32 in decimal arithmetic, so 1.5 becomes 6442450944.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class CalcPositionBaseDeviceValue : FunctionCalc
  {
    protected override Variant Calculate()
    {
      double value = Operands[0].Var.Value.DoubleValue;

      // Casting NaN, infinity or a value beyond decimal range to decimal throws OverflowException.
      return (decimal)value * 4294967296m;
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
      get { return "CalcPositionBaseDeviceValue"; }
    }
  }
}
