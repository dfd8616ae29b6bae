/*
 * Base type for serialized parameter definitions; the XmlInclude attributes let XmlSerializer
 * handle the four derived definition types.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctTypeRef))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctArrayDef))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctComplexDef))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctSimpleDef))]
	public class ctParameterDef {
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name;
		
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Save;
		
		/// <summary>
		/// XmlSerializer writes Save only when this is true, and sets it to true when Save is read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SaveSpecified;
		
		/// <summary>
		/// An stAccess value; SimplePara checks Access for r, w or rw before Value and DataType
		/// access.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public stAccess Access;
		
		/// <summary>
		/// Controls and reports the presence of Access in the same way as SaveSpecified.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AccessSpecified;
	}
}

#pragma warning restore 1591
