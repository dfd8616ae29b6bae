/*
 * Turns one boolean operand into a translated label. It looks up the active text when the operand
 * is true and the inactive text otherwise, using the editor's translation table.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// Returns a string depending on the state of a DigIn value.
    /// </summary>
    internal class GetActiveString : EnhancedFunctionCalc
    {
        /// <summary>
        /// The provider passed here is stored by the base class and later supplies the translation
        /// table.
        /// </summary>
        public GetActiveString(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {}

        #region Overrides of FunctionCalc

        protected override string Operation
        {
            get { return "GetActiveString"; }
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
            // The table is cast to TranslationTable on every call, so a provider holding another
            // table type makes this cast throw.
            if (Operands[0].Var.Value.BoolValue)
            {
                return ((TranslationTable)ServiceProvider.TransTable)["CmmpAs.Text.Active"].TranslatedMsg;
            }
            
            return ((TranslationTable)ServiceProvider.TransTable)["CmmpAs.Text.Inactive"].TranslatedMsg;
        }

        #endregion
    }
}
