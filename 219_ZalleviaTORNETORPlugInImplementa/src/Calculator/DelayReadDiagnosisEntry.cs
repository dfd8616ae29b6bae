/*
 * Blocks the calling thread for the operand's number of milliseconds, then returns 1.
 */
using System.Threading;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class DelayReadDiagnosisEntry : FunctionCalc
  {

    protected override Variant Calculate()
    {
      long delay = Operands[0].Var.Value.LongValue;
      // Thread.Sleep treats -1 as an infinite wait and throws on any other negative value.
      Thread.Sleep((int)delay);
      return 1;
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
      get { return "DelayReadDiagnosisEntry"; }
    }
  }
}
