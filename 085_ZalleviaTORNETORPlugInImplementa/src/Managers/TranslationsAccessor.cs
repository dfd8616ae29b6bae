/*
 * Casts the service provider's translation table to CMMXBaseTranslationTable, and the explicit
 * cast throws InvalidCastException if it holds another type.
 */
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class TranslationsAccessor
    {
        public static CMMXBaseTranslationTable GetTranslations(IEditorServiceProvider serviceProvider)
        {
            return (CMMXBaseTranslationTable)serviceProvider.TransTable;
        }
    }
}
