/*
 * Splits the combined error-reaction code in operand 2 into a jog-movement code, written to
 * operand 0, and a complete-halt flag, written to operand 1.
 */
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    public class SplitErrorReaction : Zallevia.EditorSDK.Data.FunctionCalc
    {

protected override int RequiredOperands
{
  get
  {
   return 3;
  }
}
protected override int MaxOperands
{
  get
  {
   return RequiredOperands;
  }
}

protected override string Operation
{
  get
  {
   return "SplitErrorReaction";
  }
}

protected override Zallevia.EditorSDK.Data.Variant Calculate()
{
  Zallevia.EditorSDK.Data.Variable errorReactionJogMovement = Operands[0].Var;
  Zallevia.EditorSDK.Data.Variable errorReactionCompleteHalt = Operands[1].Var;
  Zallevia.EditorSDK.Data.Variable combinedErrorReaction = Operands[2].Var;

    // Codes 1, 2, 4 and 8 pass through with the flag false, and 16, 32 and 64 map to 2, 4 and 8
    // with the flag true. Example: 32 gives jog code 4 and halt true. Any other value, including a
    // combination such as 3, writes 0 and false.
    switch(combinedErrorReaction.Value.IntValue)
    {
      case 1: 
        errorReactionJogMovement.Value = 1;
        errorReactionCompleteHalt.Value = false;
        break;
      case 2:
        errorReactionJogMovement.Value = 2;
        errorReactionCompleteHalt.Value = false;
        break;
      case 4:
        errorReactionJogMovement.Value = 4;
        errorReactionCompleteHalt.Value = false;
        break;
      case 8:
        errorReactionJogMovement.Value = 8;
        errorReactionCompleteHalt.Value = false;
        break;
      case 16:
        errorReactionJogMovement.Value = 2;
        errorReactionCompleteHalt.Value = true;
        break;
      case 32:
        errorReactionJogMovement.Value = 4;
        errorReactionCompleteHalt.Value = true;
        break;
      case 64:
        errorReactionJogMovement.Value = 8;
        errorReactionCompleteHalt.Value = true;
        break;
      default:
        errorReactionJogMovement.Value = 0;
        errorReactionCompleteHalt.Value = false;
        break;
    }  
  // Always reports success, because every input writes both outputs.
  return true;
}

    }
}
