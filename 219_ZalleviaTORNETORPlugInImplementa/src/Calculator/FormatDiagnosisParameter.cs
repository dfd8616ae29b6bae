/*
 * Renders two diagnosis parameters as one hex string.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class FormatDiagnosisParameter : FunctionCalc
  {
    protected override Variant Calculate()
    {
      long diagpar1 = Operands[0].Var.Value.LongValue;
      long diagpar2 = Operands[1].Var.Value.LongValue;
      // The "X" format gives uppercase digits without padding, so 255 and 4096 yield "0xFF,
      // 0x1000"; a negative long prints as 16 hex digits.
      return string.Concat("0x", diagpar1.ToString("X"), ", 0x", diagpar2.ToString("X"));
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
      get { return "FormatDiagnosisParameter"; }
    }
  }
}
