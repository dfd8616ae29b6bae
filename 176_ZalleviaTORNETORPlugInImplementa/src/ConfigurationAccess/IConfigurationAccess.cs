using System.IO;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
	/// <summary>
	/// This module allows access to a configuration file.
	/// A configuration file may be based on the INI practice.
	/// Wide-spread usage allows to handle comments in INI sections.
	/// </summary>
	public interface IConfigurationAccess
	{
		/// <summary>
		/// Get an existing section or creates it on-demand, if not available.
		/// </summary>
		IConfigurationSection this[string sectionName] { get; }

		/// <summary>
		/// Create a new section and uses an automatically generated name.
		/// </summary>
		/// <returns>Newly created section</returns>
		IConfigurationSection CreateSection();

		/// <summary>
		/// Create a new section and uses a user defined name.
		/// </summary>
		/// <returns>Newly created section</returns>
		/// <exception cref="ConfigurationAccessException"/>
		IConfigurationSection CreateSection(string name);

		/// <summary>
		/// Checks, if a section does already exist.
		/// </summary>
		/// <returns><b>true</b>, if already exists</returns>
		bool ContainsSection(string sectionName);

		/// <summary>
		/// Returns all sections.
		/// </summary>
		IConfigurationSection[] GetAllSections();

		/// <summary>
		/// Returns all sections matching a given regular expression.
		/// </summary>
		/// <returns>Search hits</returns>
		/// <see cref="Regex"/>
		Match[] GetAllMatchingSections(Regex regularExpression);

		/// <summary>
		/// Reads a configuration from an input stream.
		/// Existing configuration data will not be destroyed. 
		/// Instead new sections and entries will be added and overwritten, if required.
		/// </summary>
		/// <exception cref="ConfigurationAccessException"/>
		void ReadConfiguration(TextReader input);

		/// <summary>
		/// Writes a configuration to an output stream.
		/// </summary>
		/// <exception cref="ConfigurationAccessException"/>
		void WriteConfiguration(TextWriter output);
	}
}
