/*
 * Abstract base that holds an integer id and a translation key, which only derived classes can
 * set.
 */
namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public abstract class DatabaseEnumEntry
    {
        protected DatabaseEnumEntry(int id, string translationKey)
        {
            this.Id = id;
            this.TranslationKey = translationKey;
        }

        /// <summary>
        /// An entry built from an id alone gets an empty translation key, not null.
        /// </summary>
        protected DatabaseEnumEntry(int id)
            : this(id, string.Empty)
        {
        }

        public int Id { get; protected set; }
        public string TranslationKey { get; protected set; }
    }
}
