/*
 * Root object of a unit type table, read from or written to a UnitTypeTable element. IsNullable
 * allows that root to carry xsi:nil.
 */
namespace Zallevia.EditorSDK.Unit {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.Unit")]
    [System.Xml.Serialization.XmlRootAttribute("UnitTypeTable", Namespace="http://Zallevia.TORNETOR.PlugInBase.Unit", IsNullable=true)]
    public class ctUnitTypeTable {
        
        /// <summary>
        /// Items mixes the two entry kinds in document order. A UnitType element maps to a
        /// ctUnitType and a UnitTypeRef element maps to a ctUnitTypeRef.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UnitType", typeof(ctUnitType))]
        [System.Xml.Serialization.XmlElementAttribute("UnitTypeRef", typeof(ctUnitTypeRef))]
        public object[] Items;
    }
}
