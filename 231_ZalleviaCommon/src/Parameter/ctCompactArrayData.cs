using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctCompactArrayData : ctCompactData {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("S", typeof(ctCompactSimpleData))]
		[System.Xml.Serialization.XmlElementAttribute("C", typeof(ctCompactComplexData))]
		[System.Xml.Serialization.XmlElementAttribute("A", typeof(ctCompactArrayData))]
		public ctCompactData[] Items;
	}
}

#pragma warning restore 1591
