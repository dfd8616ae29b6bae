namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeSpanT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StringT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OctetStringT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumberT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Float32T))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UIntegerT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerT))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="SimpleDatatypeT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="SimpleDatatypeT")]
    public abstract partial class SimpleDatatypeT : DatatypeT {
        
        public SimpleDatatypeT() {
        }
    }
}
