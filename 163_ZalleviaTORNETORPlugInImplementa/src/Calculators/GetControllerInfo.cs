/*
 * Returns the controller information text given as its one operand. When that text is null or
 * empty, it returns the translated unknown-controller message from the plug-in's translation table
 * instead.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Calculator that gets the controller information.</para>
    /// <para>Operand 0: Controller</para>
    /// </summary>
    public class GetControllerInfo
        : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        protected override string Operation
        {
            get { return "GetControllerInfo"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        public GetControllerInfo(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The service provider's translation table must be a CMMOBaseTranslationTable, or this
        /// cast throws InvalidCastException.
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            get { return (CMMOBaseTranslationTable)ServiceProvider.TransTable; }
        }

        protected override Variant Calculate()
        {
            string controllerInfo = Operands[0].Var.Value.StringValue;

            // Null and empty both fall back to the message, while whitespace-only text is passed
            // through as it is.
            if (string.IsNullOrEmpty(controllerInfo))
            {
                return (Variant)Translations.ParameterPageControllerUnknown.TranslatedMsg;
            }
            return (Variant)controllerInfo;
        }
    }
}
