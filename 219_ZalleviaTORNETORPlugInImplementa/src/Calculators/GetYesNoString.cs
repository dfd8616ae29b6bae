/*
 * Turns one boolean operand into a translated text. True yields the message stored under
 * CmmpAs.Text.Yes and false the one under CmmpAs.Text.No. Each branch casts the service provider's
 * TransTable to TranslationTable, looks the key up and casts the entry's TranslatedMsg to string
 * for the result.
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
    internal class GetYesNoString : EnhancedFunctionCalc
    {
        #region Constructors
        public GetYesNoString(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion
        #region implements EnhancedFunctionCalc
        protected override string Operation
        {
            get { return "GetYesNoString"; }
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
            bool isYes = Operands[0].Var.Value.BoolValue;
            if (isYes)
            {
                // The cast throws InvalidCastException when TransTable is of some other type. The
                // key strings must match the translation table's entries exactly.
                return (string)((TranslationTable)ServiceProvider.TransTable)["CmmpAs.Text.Yes"].TranslatedMsg;
            }
            else
            {
                return (string)((TranslationTable)ServiceProvider.TransTable)["CmmpAs.Text.No"].TranslatedMsg;
            }
        }
        #endregion
    }
}
