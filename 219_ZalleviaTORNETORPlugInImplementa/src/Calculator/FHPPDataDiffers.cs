using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  /// <summary>
  /// Compares the FHPP Data in two sets of FHPPPLus data.
  /// </summary>
  /// Operations: 
  /// - Input: Two FHPPPlus Message Structures
  /// - Output: true if the FHPPSelectDataObjects are different, false otherwise
  /// Input Parameters: 
  /// - no
  /// Output Parameters: 
  /// - no
  public class FHPPDataDiffers : FunctionCalc
  {
    /// <summary>
    /// Returns true when either the request pair or the response pair differs in PNU or Index.
    /// </summary>
    protected override Variant Calculate()
    {
      bool messageRequestDiffers = FHPPPlusMessageDiffers(Operands[0].Var, Operands[1].Var);
      bool messageResponseDiffers = FHPPPlusMessageDiffers(Operands[2].Var, Operands[3].Var);

      return messageRequestDiffers || messageResponseDiffers;
    }

    protected override int RequiredOperands
    {
      get { return 4; }
    }

    protected override int MaxOperands
    {
      get { return RequiredOperands; }
    }

    protected override string Operation
    {
      get { return "FHPPDataDiffers"; }
    }

    /// <summary>
    /// Compares entries in the same order by position. The second list must hold at least as many
    /// entries as the first, or the index access fails; entries past the first list's length are
    /// not checked.
    /// </summary>
    private bool FHPPPlusMessageDiffers(Variable messageVar1, Variable messageVar2) {
      ArrayVar objects1 = (ArrayVar)messageVar1["FHPPObjects"];
      ArrayVar objects2 = (ArrayVar)messageVar2["FHPPObjects"];
      for (int i = 0; i < objects1.Count; i++) {
        int msg1PNU = objects1[i]["PNU"].Value.IntValue;
        int msg1Index = objects1[i]["Index"].Value.IntValue;

        int msg2PNU = objects2[i]["PNU"].Value.IntValue;
        int msg2Index = objects2[i]["Index"].Value.IntValue;

        // Only PNU and Index are compared; other fields in the entries do not count as a
        // difference.
        if (msg1PNU != msg2PNU || msg1Index != msg2Index) {
          return true;
        }
      }
      return false;
    }
  }
}
