/*
 * Sorts a drive error console entry into one of four codes, 3, 2, 1 or 0, using two operands: a
 * PNU and a parameter word.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// Determines the type of a drive error console entry (error or Custom).
    /// </summary>
    internal class DetermineDiagnosisEntryType : FunctionCalc
    {
        #region Overrides of FunctionCalc 
        protected override Variant Calculate()
        {
            long pnu = base.Operands[0].Var.Value.LongValue;
            long param = base.Operands[1].Var.Value.LongValue;

            // PNU 7 gives 3. Any PNU whose second-lowest byte is 0x36, such as 0x3612, gives 2.
            // The parameter is read only when neither case applies.
            if( pnu == 7 ||
               ((pnu & 0xFF00) == 0x3600 ))
            {
                return pnu == 7 ? 3 : 2;
            }

            // Bit 24 alone decides the rest, because the mask clears every other bit. For example,
            // 0x01000005 gives 1 and 0x00000005 gives 0.
            return (param & 0x1000000) >> 24 == 1 ? 1 : 0;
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
                return "DetermineDiagnosisEntryType";
            }
        }
        #endregion
    }
}
