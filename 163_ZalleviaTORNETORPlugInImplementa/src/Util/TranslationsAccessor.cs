namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using Zallevia.EditorSDK;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

    /// <summary>
    /// The translations accessor.
    /// </summary>
    public class TranslationsAccessor
    {
        /// <summary>
        /// The get translations.
        /// </summary>
        /// <param name="serviceProvider">
        /// The service provider.
        /// </param>
        /// <returns>
        /// The <see cref="CMMOBaseTranslationTable"/>.
        /// </returns>
        public static CMMOBaseTranslationTable GetTranslations(IEditorServiceProvider serviceProvider)
        {
            // The editor translation table is cast to the plug-in's own table type. If it is a
            // different type, the cast throws InvalidCastException.
            return (CMMOBaseTranslationTable)(object)serviceProvider.TransTable;
        }
    }
}
