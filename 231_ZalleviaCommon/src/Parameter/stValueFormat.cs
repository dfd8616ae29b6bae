using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	// Display format of a simple value, as written by XmlSerializationWriterParameterDefList.Write16_stValueFormat.
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public enum stValueFormat {
		Bin,
		Oct,
		Dec,
		Hex,
	}
}
#pragma warning restore 1591
