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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StdEventRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="StdEventRefT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StdEventRefT {
        
        private string eventCodeField;
        
        public StdEventRefT() {
        }
        
        public StdEventRefT(string EventCode) {
            this.eventCodeField = EventCode;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token", AttributeName="eventCode")]
        public string EventCode {
            get {
                return this.eventCodeField;
            }
            set {
                if ((this.eventCodeField != value)) {
                    this.eventCodeField = value;
                }
            }
        }
    }
}
