/*
 * Describes a reference entry in a unit type table. It has the same attributes as ctUnitType plus
 * Type, and it holds no unit items.
 */
namespace Zallevia.EditorSDK.Unit {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.Unit")]
    public class ctUnitTypeRef {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IndexExpression;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FactorVar;
    }
}
