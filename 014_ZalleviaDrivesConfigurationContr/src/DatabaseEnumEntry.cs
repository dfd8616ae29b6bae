namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// represents a database enum table entry like forrce transfer principle
    /// </summary>
    public abstract partial class DatabaseEnumEntry
    {
        protected DatabaseEnumEntry(int id, string translationKey)
        {
            Id = id;
            TranslationKey = translationKey;
        }

        protected DatabaseEnumEntry(int id)
            : this(id, string.Empty)
        {
        }

        /// <summary>
        /// Gets database identifier
        /// </summary>
        public int Id { get; protected set; }

        /// <summary>
        /// Gets translation key which will be used in UI
        /// </summary>
        public string TranslationKey { get; protected set; }
    }
}
