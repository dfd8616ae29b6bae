using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// Gets the string for "Present"
    /// </summary>
    public class GetPresentString : EnhancedFunctionCalc
    {
        /// <summary>
        /// [calc syntax operator name (case insensitive)]
        /// </summary>
        protected override string Operation
        {
            get
            {
                return "GetPresentString";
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
        /// Constructor creates an instance of GetPresentString
        /// </summary>
        /// <param name="serviceProvider">sets the embedded service provider for the base class</param>
        public GetPresentString(IEditorServiceProvider serviceProvider)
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
                // The translation table is read on each call, so the text follows the current
                // language.
                return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// This is where the end result is calculated... a string depending on the true or false
        /// </summary>
        /// <returns>End result of the calculation</returns>
        protected override Variant Calculate()
        {
            // True gives the present text and false gives the not-present text.
            bool valueToSet = this.Operands[0].Var.Value.BoolValue;
            if (valueToSet)
            {
                return (string)Translations.PrintPresent.TranslatedMsg;
            }
            else
            {
                return (string)Translations.PrintNotPresent.TranslatedMsg;
            }
        }
    }
}
