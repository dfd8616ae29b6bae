/*
 * Takes two pairs of FHPP+ message variables and returns true if either pair differs. Two messages
 * differ when an FHPPObjects entry at the same position has a different PNU or Index.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class FHPPDataDiffers : FunctionCalc
    {
        protected override int RequiredOperands => 4;

        protected override int MaxOperands => RequiredOperands;

        protected override string Operation => "FHPPDataDiffers";

        protected override Variant Calculate()
        {
            // Both pairs are compared before the results are combined, so the second comparison
            // runs even when the first has already found a difference.
            var firstMessage = FHPPPlusMessageDiffers(Operands[0].Var, Operands[1].Var);
            var secondMessage = FHPPPlusMessageDiffers(Operands[2].Var, Operands[3].Var);

            return firstMessage || secondMessage;
        }

        private bool FHPPPlusMessageDiffers(Variable messageVar1, Variable messageVar2)
        {
            var fhppObjects1 = (ArrayVar) messageVar1["FHPPObjects"];
            var fhppObjects2 = (ArrayVar) messageVar2["FHPPObjects"];

            // The loop runs over the first message's entries and returns at the first position
            // whose PNU or Index does not match.
            for (int i = 0; i < fhppObjects1.Count; i++)
            {
                var pnu1 = fhppObjects1[i]["PNU"].Value.IntValue;
                var index1 = fhppObjects1[i]["Index"].Value.IntValue;
                var pnu2 = fhppObjects2[i]["PNU"].Value.IntValue;
                var index2 = fhppObjects2[i]["Index"].Value.IntValue;
                if (pnu1 != pnu2 || index1 != index2)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
