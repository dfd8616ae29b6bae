/*
 * Packs two device words into one decimal, with the first operand as the high 32 bits and the
 * second as the low 32 bits.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class CombinePosition : FunctionCalc
  {
    protected override Variant Calculate()
    {
      var devHigh = Operands[0].Var.Value.LongValue;
      var devLow = Operands[1].Var.Value.LongValue;
      return Combine(devHigh, devLow);
    }

    public static decimal Combine(long deviceValueHigh, long deviceValueLow)
    {
      // The low word must lie in 0..uint.MaxValue, because any higher bits or sign bits OR-ed in
      // alter the high part; high 1 and low 5 give 4294967301.
      return (deviceValueHigh << 32) | deviceValueLow; //Höherwertige 32 Bit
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
      get { return "CombinePosition"; }
    }
  }
}
