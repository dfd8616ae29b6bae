/*
 * Live data of a scalar parameter, with value and data type as string attributes.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctSimpleData : ctParameterData {
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value;
		
		/// <summary>
		/// May be null; SimplePara.DoLoadData then leaves the existing data type unchanged.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Type;
	}
}

#pragma warning restore 1591
