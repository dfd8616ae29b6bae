using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
	/// <summary>
	/// This module represents a section inside a INI configuration file.
	/// A section may have entries. It can have surrounding comments.
	/// </summary>
	public interface IConfigurationSection
	{
		string Name { get; }
		string PreComment { get; set; }
		string Comment { get; set; }

		/// <summary>
		/// Returns an entity with a given key.
		/// If the entity is not present, a new entity will be created.
		/// </summary>
		IConfigurationEntry this[string key] { get; }

		/// <summary>
		/// Checks, if an entity does already exist.
		/// </summary>
		/// <param name="entryKey">Key</param>
		/// <returns>True, if entry exists</returns>
		bool ContainsEntry(string entryKey);

		/// <summary>
		/// Returns all entries of this section.
		/// </summary>
		/// <returns>All entries</returns>
		IConfigurationEntry[] GetAllEntries();

		/// <summary>
		/// Returns all entries of this section matching a given regular expression.
		/// </summary>
		/// <returns>Search hits</returns>
		/// <see cref="Regex"/>
		Match[] GetAllMatchingEntries(Regex regularExpression);

		/// <summary>
		/// Create a new entity.
		/// </summary>
		IConfigurationEntry CreateEntry();
		IConfigurationEntry CreateEntry(string key);

		string ToString();
	}
}
