/*
 * An XML-serialized enumeration: a list of entries plus a Flags attribute that SimplePara copies
 * back in CreateParaDef.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctEnum {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Item")]
		public ctEnumEntry[] Item;
		
		/// <summary>
		/// Defaults to true; XmlSerializer omits the attribute when it equals the default, and a
		/// missing attribute leaves the initializer's true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool Flags=true;
	}
}

#pragma warning restore 1591
