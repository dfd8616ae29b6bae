/*
 * Describes a unit type: three XML attributes plus its unit items.
 */
namespace Zallevia.EditorSDK.Unit {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.Unit")]
    public class ctUnitType {
        
        /// <summary>
        /// The items appear as repeated UnitItem elements directly inside the type element, without
        /// a wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UnitItem")]
        public ctUnitItem[] UnitItem;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IndexExpression;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FactorVar;
    }
}
