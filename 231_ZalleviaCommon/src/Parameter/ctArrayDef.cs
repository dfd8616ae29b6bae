/*
 * An XML-serialized array definition: Item holds the element definition, whose element name picks
 * one of four definition types, and ArrayData holds optional data.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctArrayDef : ctParameterDef {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ComplexType", typeof(ctComplexDef))]
		[System.Xml.Serialization.XmlElementAttribute("SimpleType", typeof(ctSimpleDef))]
		[System.Xml.Serialization.XmlElementAttribute("TypeRef", typeof(ctTypeRef))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayType", typeof(ctArrayDef))]
		public ctParameterDef Item;
		
		/// <remarks/>
		public ctArrayData ArrayData;
		
		/// <summary>
		/// A uint, so it cannot be negative.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public uint Count;
		
		/// <summary>
		/// XmlSerializer writes Count only when this is true, and sets it to true when Count is
		/// read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CountSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Fixed;
		
		/// <summary>
		/// Controls and reports the presence of Fixed in the same way.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FixedSpecified;
	}
}

#pragma warning restore 1591
