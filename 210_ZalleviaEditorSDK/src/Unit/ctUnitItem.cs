/*
 * Describes one unit item as five XML attributes. Apart from Text, each field starts at the same
 * value its DefaultValue attribute names. An item read without that attribute keeps the value, and
 * XmlSerializer leaves out an attribute whose value equals its default when writing.
 */
namespace Zallevia.EditorSDK.Unit {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.Unit")]
    public class ctUnitItem {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Text;
        
        /// <summary>
        /// The field starts at "1", so an item with no FactorExpression attribute reads back with
        /// that value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1")]
        public string FactorExpression = "1";
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("CD2")]
        public string DisplayFormat = "CD2";
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("CD2")]
        public string EditFormat = "CD2";
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("CD2")]
        public string PrintFormat = "CD2";
    }
}
