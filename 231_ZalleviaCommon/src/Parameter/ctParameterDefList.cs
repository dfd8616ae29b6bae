using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	[System.Xml.Serialization.XmlRootAttribute("ParameterDefList", Namespace="http://Zallevia.Common.Parameter", IsNullable=true)]
	public class ctParameterDefList {

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ComplexType", typeof(ctComplexDef))]
		[System.Xml.Serialization.XmlElementAttribute("SimpleType", typeof(ctSimpleDef))]
		[System.Xml.Serialization.XmlElementAttribute("Types", typeof(ctParameterDefList))]
		[System.Xml.Serialization.XmlElementAttribute("TypeRef", typeof(ctTypeRef))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayType", typeof(ctArrayDef))]
		public object[] Items;
	}
}

#pragma warning restore 1591
