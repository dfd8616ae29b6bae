namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
    /// <summary>
    /// This interface describes a configuration entry within a
    /// configuration section.
    /// </summary>
    public interface IConfigurationEntry
    {
        /// <summary>
        /// Gets the key of this configuration entry.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets/Sets the value of this configuration entry.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// Gets/Sets all comments that should be written before the entry.
        /// </summary>
        string PreComment { get; set; }

        /// <summary>
        /// Gets/Sets the comment that should be written after the entry within
        /// the same line.
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// Gets a string representation of this object.
        /// </summary>
        /// <returns>A string representation of this object.</returns>
        string ToString();

        /// <summary>
        /// Gets a string representation of this configuration entry. The given
        /// parameter is used to align the entries within a configuration section.
        /// </summary>
        /// <param name="maxKeyLength">The length of the key of the longest entry.</param>
        /// <returns>A string representation of this entry.</returns>
        string ToString(int maxKeyLength);
    }
}
