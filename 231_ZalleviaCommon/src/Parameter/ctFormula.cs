/*
 * Wraps a single formula expression attribute.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
	public class ctFormula {
		
		/// <summary>
		/// SimplePara keeps only this string for each formula.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Expression;
	}
}

#pragma warning restore 1591
