using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctComplexDefOverride : ctParameterDefOverride {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ComplexType", typeof(ctComplexDefOverride))]
		[System.Xml.Serialization.XmlElementAttribute("SimpleType", typeof(ctSimpleDefOverride))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayType", typeof(ctArrayDefOverride))]
		public ctParameterDefOverride[] Items;
	}
}

#pragma warning restore 1591
