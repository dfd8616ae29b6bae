/*
 * Builds the text shown in the drive error console for a diagnosis parameter by writing its two
 * operands, a PNU and a prefix, as uppercase hexadecimal.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// Format the given parameter (pnu and prefix) for the drive error console.
    /// </summary>
    internal class FormatDiagnosisParameter : FunctionCalc
    {
        #region Overrides of FunctionCalc 
        protected override Variant Calculate()
        {
            // The operand order is fixed: the first operand is the PNU and the second is the
            // prefix.
            long pnu = base.Operands[0].Var.Value.LongValue;
            long prefix = base.Operands[1].Var.Value.LongValue;

            // Format "X" adds no padding, so PNU 0x3612 and prefix 5 give "0x3612, 0x5". A
            // negative long prints as sixteen hex digits of its two's complement.
            return "0x" + pnu.ToString("X") + ", 0x" + prefix.ToString("X");
        }

        protected override int RequiredOperands
        {
            get
            {
                return 2;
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
                return "FormatDiagnosisParameter";
            }
        }
        #endregion
    }
}
