/*
 * Gives static access to the service provider's translation table, cast to the plug-in's own table
 * type.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.User.TORNETOR.PlugInImplementation.CMAX;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    public class TranslationsAccessor
    {
        public static CMAXTranslationTable GetTranslations(IEditorServiceProvider serviceProvider)
        {
            // The cast throws InvalidCastException if TransTable holds any other table type.
            return (CMAXTranslationTable)serviceProvider.TransTable;
        }
    }
}
