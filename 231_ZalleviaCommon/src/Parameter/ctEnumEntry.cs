/*
 * One enumeration entry stored as two string attributes.
 */
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.Parameter")]
    public class ctEnumEntry
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Text;

        /// <summary>
        /// Kept as a string here; SimplePara.CreateParaDef fills it with ToString of the entry
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value;
    }
}

#pragma warning restore 1591
