namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes
{
    using Zallevia.EditorSDK;

    /// <summary>
    /// Access to the translations of CMXR plugin.
    /// </summary>
    public class TranslationAccess
    {
        /// <summary>
        /// Acesses the translations of a plugin.
        /// </summary>
        /// <param name="serviceProvider">The <see cref="IEditorServiceProvider"/> where the translations are registred.</param>
        /// <returns>a <see cref="CMXRC2TranslationTable"/> with the current translations.</returns>
        public static CMXRC2TranslationTable GetTranslations(IEditorServiceProvider serviceProvider)
        {
            // Returns null when there is no service provider; the cast throws if TransTable is a
            // different table type.
            if (serviceProvider != null)
            {
                return (CMXRC2TranslationTable)serviceProvider.TransTable;
            }
            else return null;
        }
    }
}
