/*
 * Base type for definition overrides; SimplePara.DoExtendDefinition accepts only its
 * ctSimpleDefOverride subtype.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctArrayDefOverride))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctComplexDefOverride))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ctSimpleDefOverride))]
	public class ctParameterDefOverride {
		
		/// <summary>
		/// Serialized as an attribute, like Name on the full definition.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name;
	}
}

#pragma warning restore 1591
