/*
 * Turns one boolean operand into a translated text. True yields the message stored under
 * CmmpAs.Text.Present and false the one under CmmpAs.Text.NotPresent. Each branch casts the
 * service provider's TransTable to TranslationTable, indexes it by key and casts the entry's
 * TranslatedMsg to string, which becomes the result.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Unit;
using Zallevia.Common.Base;
using Zallevia.Common.Translation;
using Zallevia.Common.Exception;
using Zallevia.EditorSDK.Data;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    internal class GetPresentString : EnhancedFunctionCalc
    {
        #region Constructors
        public GetPresentString(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion
        #region implements EnhancedFunctionCalc
        protected override string Operation
        {
            get { return "GetPresentString"; }
        }
        protected override int RequiredOperands
        {
            get { return 1; }
        }
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }
        protected override Variant Calculate()
        {
            bool present = Operands[0].Var.Value.BoolValue;
            if (present)
            {
                // The cast throws InvalidCastException when TransTable is of some other type. The
                // key must be spelled exactly as it appears in the translation table.
                return (string)((TranslationTable)ServiceProvider.TransTable)["CmmpAs.Text.Present"].TranslatedMsg;
            }
            else
            {
                return (string)((TranslationTable)ServiceProvider.TransTable)["CmmpAs.Text.NotPresent"].TranslatedMsg;
            }
        }
        #endregion
    }
}
