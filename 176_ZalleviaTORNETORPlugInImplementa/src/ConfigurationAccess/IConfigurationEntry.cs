namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
	/// <summary>
	/// This module provides access to a configuration entity which represents
	/// a line inside a INI configuration file. An entity can have a key and a value.
	/// It may have surrounding comments.
	/// </summary>
	public interface IConfigurationEntry
	{
		string Key { get; }
		string Value { get; set; }
		string PreComment { get; set; }
		string Comment { get; set; }
		string ToString();
		string ToString(int maxKeyLength);
	}
}
