using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctArrayData : ctParameterData {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SimpleData", typeof(ctSimpleData))]
		[System.Xml.Serialization.XmlElementAttribute("ComplexData", typeof(ctComplexData))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayData", typeof(ctArrayData))]
		public ctParameterData[] Items;
	}
}

#pragma warning restore 1591
