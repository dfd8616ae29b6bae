/*
 * Returns the third operand combined by && with whether the first operand has the bit set whose
 * position is taken from the second operand's name.
 */
using System.Diagnostics;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.FunctionalSafetyModule
{
  internal class SetDipSwitches : FunctionCalc
  {
    protected override Variant Calculate()
    {
      var dipSwitch = Operands[0].Var.Value;
      var bitMask = Operands[1].Var;
      var value = Operands[2].Var.Value;

      // The first four characters are cut off, so a name like Item3 gives 3; a non-numeric
      // remainder makes int.Parse throw.
      var bitPosition = int.Parse(bitMask.Name.Remove(0, "Item".Length));
      var result = value && (Variant)((Variant)0 != (dipSwitch & (1 << bitPosition)));
      Debug.WriteLine(result.ToString());
      return result;
    }

    protected override int RequiredOperands
    {
      get { return 3; }
    }

    protected override int MaxOperands
    {
      get { return RequiredOperands; }
    }

    protected override string Operation
    {
      get { return "SetDipSwitches"; }
    }
  }
}
