/*
 * A definition that carries a Type attribute, one override in Item and one data entry in Item1. In
 * each of the two, the XML element name selects the concrete type.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctTypeRef : ctParameterDef {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ComplexType", typeof(ctComplexDefOverride))]
		[System.Xml.Serialization.XmlElementAttribute("SimpleType", typeof(ctSimpleDefOverride))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayType", typeof(ctArrayDefOverride))]
		public ctParameterDefOverride Item;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SimpleData", typeof(ctSimpleData))]
		[System.Xml.Serialization.XmlElementAttribute("ComplexData", typeof(ctComplexData))]
		[System.Xml.Serialization.XmlElementAttribute("ArrayData", typeof(ctArrayData))]
		public ctParameterData Item1;
		
		/// <summary>
		/// A plain string attribute serialized alongside the inherited Name, Save and Access
		/// attributes.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Type;
	}
}

#pragma warning restore 1591
