using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctCompactArrayData))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctCompactComplexData))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctCompactSimpleData))]
	public class ctCompactData {

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string N;
	}
}

#pragma warning restore 1591
