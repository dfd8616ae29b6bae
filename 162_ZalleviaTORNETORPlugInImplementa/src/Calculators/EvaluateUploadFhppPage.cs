/*
 * Compares two unsigned operands and maps the pair to 0, 1 or -1. Both equal to 65538 gives 1, any
 * other equal pair (65558 included) gives 0, and an unequal pair gives -1.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Calculators
{
    public class EvaluateUploadFhppPage : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public EvaluateUploadFhppPage(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        /// <summary>
        /// MaxOperands is tied to this value, so the required and maximum counts stay equal and
        /// changing this changes both.
        /// </summary>
        protected override int RequiredOperands => 2;

        protected override int MaxOperands => RequiredOperands;

        protected override string Operation => nameof(EvaluateUploadFhppPage);

        protected override Variant Calculate()
        {
            var val1 = Operands[0].Var.Value.UIntValue;
            var val2 = Operands[1].Var.Value.UIntValue;
            if (val1 == 65558u &&
                val2 == 65558u)
            {
                return 0;
            }

            if (val1 == 65538u &&
                val2 == 65538u)
            {
                return 1;
            }

            // Example: 5 and 5 give 0, while 5 and 7 give -1.
            return val1 != val2 ? -1 : 0;
        }
    }
}
