using System.Text.RegularExpressions;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
    /// <summary>
    /// This interface describes an object that manages access to the
    /// configuration file.
    /// </summary>
    public interface IConfigurationAccess
    {
        /// <summary>
        /// Gets the configuration section with the given name within the configuration file.
        /// </summary>
        /// <remarks>
        /// This method returns null if the given section name is not present within the
        /// configuration file.
        /// </remarks>
        /// <param name="sectionName">The name of the section within the
        /// configuration file.</param>
        /// <returns>The section object for the given section name.</returns>
        IConfigurationSection this[string sectionName] { get; }

        /// <summary>
        /// Creates a new configuration section for this type of configuration access.
        /// </summary>
        /// <returns>The created configuration section object.</returns>
        IConfigurationSection CreateSection();

        /// <summary>
        /// Creates a new configuration section with the given name for this type of configuration
        /// access.
        /// </summary>
        /// <param name="name">The name of the new section.</param>
        /// <returns>The created configuration section object.</returns>
        IConfigurationSection CreateSection(string name);

        /// <summary>
        /// Test if the configuration file contains a section with the given name.
        /// </summary>
        /// <param name="sectionName">The name of the section to test for.</param>
        /// <returns>True, if a section with the given name is present within
        /// the configuration file, otherwise false.</returns>
        bool ContainsSection(string sectionName);

        /// <summary>
        /// Adds the new section to the list of sections in the configuration file. If a section
        /// with the given name was already present then it is overwritten.
        /// </summary>
        /// <param name="section">The section to add.</param>
        void AddSection(IConfigurationSection section);

        /// <summary>
        /// Gets an array with all sections within the configuration.
        /// </summary>
        /// <returns>An array with all configuration sections present within the
        /// configuration file.</returns>
        IConfigurationSection[] GetAllSections();

        /// <summary>
        /// Gets the match results of all configuration section names within the configuration
        /// file that match the given regular expression.
        /// </summary>
        /// <param name="regularExpression">The regular expression the
        /// configuration section names must match.</param>
        /// <returns>An array with all matching configuration
        /// section names.</returns>
        Match[] GetAllMatchingSections(Regex regularExpression);

        /// <summary>
        /// Reads the configuration from the given text reader.
        /// </summary>
        /// <param name="input">The text reader to read the configuration from.</param>
        void ReadConfiguration(TextReader input);

        /// <summary>
        /// Writes the configuration to the given text writer.
        /// </summary>
        /// <param name="output">The text writer to write the configuration to.</param>
        void WriteConfiguration(TextWriter output);
    }
}
