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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StampT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="StampT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StampT {
        
        private StampTChecker checkerField;
        
        private uint crcField;
        
        public StampT() {
        }
        
        public StampT(
                    StampTChecker Checker, 
                    uint Crc) {
            this.checkerField = Checker;
            this.crcField = Crc;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Checker")]
        public StampTChecker Checker {
            get {
                return this.checkerField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Checker");
                }
                if ((this.checkerField != value)) {
                    this.checkerField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="crc")]
        public uint Crc {
            get {
                return this.crcField;
            }
            set {
                if ((this.crcField != value)) {
                    this.crcField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StampTChecker")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StampTChecker {
        
        private string nameField;
        
        private string versionField;
        
        public StampTChecker() {
        }
        
        public StampTChecker(
                    string name, 
                    string version) {
            this.nameField = name;
            this.versionField = version;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token", AttributeName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != value)) {
                    this.nameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="version")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                if ((this.versionField != value)) {
                    this.versionField = value;
                }
            }
        }
    }
}
