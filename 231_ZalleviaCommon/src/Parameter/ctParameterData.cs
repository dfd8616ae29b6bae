/*
 * Base type for serialized parameter data; the XmlInclude attributes let XmlSerializer read and
 * write the three derived types through this type.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctArrayData))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctComplexData))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctSimpleData))]
	public class ctParameterData {
		
		/// <summary>
		/// SimplePara.SetName keeps this equal to the parameter name.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name;
	}
}

#pragma warning restore 1591
