/*
 * Returns the element count of an array operand.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class DetermineListSize : FunctionCalc
  {
    protected override Variant Calculate()
    {
      // For a non-array operand the as-cast yields null, so the count is 0 instead of an
      // exception.
      var listArray = Operands[0].Var as ArrayVar;

      return listArray != null ? listArray.Count : 0;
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
      get { return "DetermineListSize"; }
    }
  }
}
