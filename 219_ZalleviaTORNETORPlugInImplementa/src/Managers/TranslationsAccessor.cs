using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// This is a very ugly hack, because the SDK defines global variables
    /// of SDK objects, which are instantiated by the compiler. In order to change the 
    /// object's value, the object needs to be casted to the SDK interface wich will
    /// change cosmetically the object. The reason of that hack is, to not need to cast the
    /// result of the method explicitly in the body of the code and bother other developers to
    /// improve readability.
    /// </summary>
    public class TranslationsAccessor
    {
        /// <summary>
        /// Casts the provider's TransTable to CMMPASTranslationTable. If the table is of another
        /// type, the cast throws InvalidCastException.
        /// </summary>
        public static CMMPASTranslationTable GetTranslations(IEditorServiceProvider serviceProvider)
        {
            return (CMMPASTranslationTable) serviceProvider.TransTable;
        }
    }
}
