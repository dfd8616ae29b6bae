using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	[System.Xml.Serialization.XmlRootAttribute("ParameterDataList", Namespace="http://Zallevia.Common.Parameter", IsNullable=true)]
	public class ctParameterDataList {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SimpleData", typeof(ctSimpleData))]
		[System.Xml.Serialization.XmlElementAttribute("S", typeof(ctCompactSimpleData))]
		[System.Xml.Serialization.XmlElementAttribute("ComplexData", typeof(ctComplexData))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayData", typeof(ctArrayData))]
		[System.Xml.Serialization.XmlElementAttribute("C", typeof(ctCompactComplexData))]
		[System.Xml.Serialization.XmlElementAttribute("A", typeof(ctCompactArrayData))]
		public object[] Items;
	}
}

#pragma warning restore 1591
