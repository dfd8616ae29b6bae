/*
 * Format identifiers, each with a short key before the comma and a readable name after it. The key
 * alone is not unique: SiemensDb1500 and SiemensDb1200 both start with db and differ only in their
 * names.
 */
namespace Zallevia.ComponentData.Contract;

public static class SerializationFormat
{
	public const string Binary = "binary, .NET binary serialization";

	public const string Xml = "xml, Extensible Markup Language";

	public const string Json = "json, JavaScript Object Notation";

	public const string Soap = "soap, Simple Object Access Protocol";

	public const string RockwellL5X = "l5x, Rockwell L5X";

	public const string RockwellL5K = "l5k, Rockwell L5K";

	public const string SiemensDb1500 = "db, Siemens DB (S7-1500)";

	public const string SiemensDb1200 = "db, Siemens DB (S7-1200)";

	public const string ZalleviaPck = "pck, Zallevia PCK";

	public const string CodesysArchive = "projectarchive, CODESYS archive";
}
