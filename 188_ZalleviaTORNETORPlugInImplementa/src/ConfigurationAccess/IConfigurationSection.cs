using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
    /// <summary>
    /// This interface describes a configuration section within a
    /// configuration file.
    /// </summary>
    public interface IConfigurationSection
    {
        /// <summary>
        /// Gets the name of this configuration section.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets/Sets the comments that should be written before
        /// the section marker within the configuration file.
        /// </summary>
        string PreComment { get; set; }

        /// <summary>
        /// Gets/Sets the comments that should be written after
        /// the section marker within the configuration file.
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// Gets the entry with the given key within this configuration
        /// section. This method returns null if the key is not
        /// present within the configuration section.
        /// </summary>
        /// <param name="key">The key of the configuration entry.</param>
        /// <returns>The configuration entry for the given key.</returns>
        IConfigurationEntry this[string key]
        {
            // Unlike a dictionary indexer, this returns null instead of throwing for an unknown
            // key, so callers must check the result or test with ContainsEntry first.
            get;
        }

        /// <summary>
        /// Test if the configuration section contains an entry with the given key.
        /// </summary>
        /// <param name="entryKey">The key of the configuration entry.</param>
        /// <returns>True, if an entry for the given key is present within
        /// the configuration section.</returns>
        bool ContainsEntry(string entryKey);

        /// <summary>
        /// Gets all entries within this configuration section.
        /// </summary>
        IConfigurationEntry[] GetAllEntries();

        /// <summary>
        /// Gets the match results of all configuration entry keys within this
        /// configuration section that match the given regular expression.
        /// </summary>
        /// <param name="regularExpression">The regular expression the
        /// configuration entry keys must match.</param>
        /// <returns>An array with all matching configuration entry keys.</returns>
        Match[] GetAllMatchingEntries(Regex regularExpression);

        /// <summary>
        /// Creates a new entry object for this configuration section. The new entry object type
        /// may depend on the type of the configuration section.
        /// </summary>
        IConfigurationEntry CreateEntry();

        /// <summary>
        /// Creates a new entry object for this configuration section with the given key. The type
        /// of the new configuration entry may depend on the type of the configuration section.
        /// </summary>
        /// <param name="key">The key of the new configuration entry.</param>
        /// <returns>The new created configuration entry object.</returns>
        IConfigurationEntry CreateEntry(string key);

        /// <summary>
        /// Gets a string representation of the entries within this configuration section.
        /// </summary>
        /// <returns>A string representation of this configuration section.</returns>
        string ToString();
    }
}
