using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// Implementation of EditorSDK EnhancedFunctionCalc for getting translated strings 
    /// The devices UI flow chart uses this calculator instance for Retrieving translations.
    /// All strings for translating go through this calculator.
    /// </summary>
    public class GetTranslatedString : EnhancedFunctionCalc
    {
        /// <summary>
        /// The name of the calculators operation
        /// </summary>
        protected override string Operation
        {
            get
            {
                // The UI flow chart calls this calculator by this operation name, so renaming it
                // breaks those lookups.
                return "GetTranslatedString";
            }
        }
        /// <summary>
        /// The number of operands that the calculator requires to execute
        /// </summary>
        protected override int RequiredOperands
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The number of operands that the calculator can take to execute
        /// </summary>
        protected override int MaxOperands
        {
            get
            {
                // Tied to RequiredOperands so the minimum and maximum stay equal; raising one
                // alone would accept operands that Calculate ignores.
                return this.RequiredOperands;
            }
        }

        /// <summary>
        /// The translation table used in this plug-in.
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            get
            {
                return (CMMOBaseTranslationTable)(object)this.ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// constructor of the GetTranslatedString
        /// </summary>
        /// <param name="serviceProvider">the editors service provider</param>
        public GetTranslatedString(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Does the actual calculation for getting a translated string
        /// </summary>
        /// <returns>translated string</returns>
        protected override Variant Calculate()
        {
            // Only Operands[0] is read, since MaxOperands equals RequiredOperands and so limits
            // the call to exactly one operand.
            string input = base.Operands[0].Var.Value.StringValue;
            // The operand is read as a string and translated through the base TranslationTable
            // API; the cast via object on line 60 throws InvalidCastException if the editor's
            // table is not a CMMOBaseTranslationTable.
            return (Variant)((TranslationTable)this.Translations).Translate(input);
        }
    }
}
