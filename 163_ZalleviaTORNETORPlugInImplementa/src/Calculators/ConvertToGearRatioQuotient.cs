/*
 * Builds a gear ratio display string from three operands: a selector value followed by the two
 * ratio terms, read as 64-bit values.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// calculator to compress two shared variables into one string <par1><sep><par2>
    /// </summary>
    internal class ConvertToGearRatioQuotient : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 3; }
        }

        protected override int MaxOperands
        {
            get { return 3; }
        }

        protected override string Operation
        {
            get { return "ConvertToGearRatioQuotient"; }
        }

        protected override Variant Calculate()
        {
            int reductiondenominator = Operands[0].Var.Value.IntValue;

            // A selector of 0 or 6 yields "-". Otherwise the two terms are joined around " : ", so
            // terms 5 and 2 give "5 : 2".
            return (reductiondenominator == 0 || reductiondenominator == 6 ? "-" : (Operands[1].Var.Value.LongValue + " : " + Operands[2].Var.Value.LongValue));
        }
    }
}
