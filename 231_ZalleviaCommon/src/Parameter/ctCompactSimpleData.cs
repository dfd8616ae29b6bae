/*
 * An XML data element with two string attributes, V and T, plus N from ctCompactData.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctCompactSimpleData : ctCompactData {
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string V;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string T;
	}
}

#pragma warning restore 1591
