using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// Gets the string for "Active"
    /// </summary>
    public class GetActiveString : EnhancedFunctionCalc
    {
        /// <summary>
        /// [calc syntax operator name (case insensitive)]
        /// </summary>
        protected override string Operation
        {
            get
            {
                return "GetActiveString";
            }
        }

        /// <summary>
        /// Calc required number of operands
        /// </summary>
        protected override int RequiredOperands
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Calc max number of operands (in case of a variable operand-count)
        /// </summary>
        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }

        /// <summary>
        /// Constructor creates an instance of GetActiveString
        /// </summary>
        /// <param name="serviceProvider">sets the embedded service provider for the base class</param>
        public GetActiveString(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// This is the property which accesses the embedded translation table
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            get
            {
                // The cast assumes the provider's translation table is a CMMOBaseTranslationTable.
                return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// This is where the end result is calculated... a string depending on the true or false
        /// </summary>
        /// <returns>End result of the calculation</returns>
        protected override Variant Calculate()
        {
            // The operand is read as a bool, and the text comes from the translation table in the
            // current language.
            bool valueToSet = this.Operands[0].Var.Value.BoolValue;
            if (valueToSet)
            {
                return (string)Translations.PrintActive.TranslatedMsg;
            }
            else
            {
                return (string)Translations.PrintInactive.TranslatedMsg;
            }
        }
    }
}
