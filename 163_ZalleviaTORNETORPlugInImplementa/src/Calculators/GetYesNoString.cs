using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// Gets the string for "Yes" or "No"
    /// </summary>
    public class GetYesNoString : EnhancedFunctionCalc
    {
        /// <summary>
        /// [calc syntax operator name (case insensitive)]
        /// </summary>
        protected override string Operation
        {
            get
            {
                return "GetYesNoString";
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
        /// Constructor creates an instance of GetYesNoString
        /// </summary>
        /// <param name="serviceProvider">sets the embedded service provider for the base class</param>
        public GetYesNoString(IEditorServiceProvider serviceProvider)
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
                // Same translation table cast as in the other string calculators.
                return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// This is where the end result is calculated... a string depending on the true or false
        /// </summary>
        /// <returns>End result of the calculation</returns>
        protected override Variant Calculate()
        {
            // True gives the localized yes text and false gives the localized no text.
            bool valueToSet = this.Operands[0].Var.Value.BoolValue;
            if (valueToSet)
            {
                return (string)Translations.PrintYes.TranslatedMsg;
            }
            else
            {
                return (string)Translations.PrintNo.TranslatedMsg;
            }
        }
    }
}
