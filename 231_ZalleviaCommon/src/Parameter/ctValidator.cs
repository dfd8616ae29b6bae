using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	// Validator entry of a simple definition (attributes as written by Write9_ctValidator).
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctValidator {

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Expression;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Enable;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Message;
	}
}
#pragma warning restore 1591
