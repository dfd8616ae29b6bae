/*
 * A complex definition whose Items hold child definitions; each XML element name picks the child's
 * type. ComplexData holds optional data.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctComplexDef : ctParameterDef {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ComplexType", typeof(ctComplexDef))]
		[System.Xml.Serialization.XmlElementAttribute("SimpleType", typeof(ctSimpleDef))]
		[System.Xml.Serialization.XmlElementAttribute("TypeRef", typeof(ctTypeRef))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayType", typeof(ctArrayDef))]
		public ctParameterDef[] Items;
		
		/// <remarks/>
		public ctComplexData ComplexData;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Fixed;
		
		/// <summary>
		/// XmlSerializer writes Fixed only when this is true, and sets it to true when Fixed is
		/// read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FixedSpecified;
	}
}

#pragma warning restore 1591
