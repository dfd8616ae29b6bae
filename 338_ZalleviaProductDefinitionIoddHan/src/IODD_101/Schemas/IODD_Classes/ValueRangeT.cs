using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ValueRangeT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="ValueRangeT")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Float32ValueRangeT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UIntegerValueRangeT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerValueRangeT))]
    public abstract class ValueRangeT : AbstractValueT
    {
    }
}
