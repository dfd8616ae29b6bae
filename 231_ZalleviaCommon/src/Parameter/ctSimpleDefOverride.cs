/*
 * Override applied to an existing scalar definition by SimplePara.DoExtendDefinition.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctSimpleDefOverride : ctParameterDefOverride {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Formula")]
		public ctFormula[] Formula;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Validator")]
		public ctValidator[] Validator;
		
		/// <summary>
		/// When not null, it replaces the parameter's current value.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Undo;
		
		/// <summary>
		/// When false, the parameter's undo setting is kept.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UndoSpecified;
	}
}

#pragma warning restore 1591
