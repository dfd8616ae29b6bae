using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	// Access right of a parameter, as written by XmlSerializationWriterParameterDefList.Write4_stAccess.
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public enum stAccess {
		rw,
		r,
		w,
	}
}
#pragma warning restore 1591
