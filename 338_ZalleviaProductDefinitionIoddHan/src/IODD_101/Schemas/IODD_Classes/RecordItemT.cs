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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="RecordItemT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="RecordItemT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class RecordItemT {
        
        private AccessRightsT accessRightRestrictionField;
        
        private bool accessRightRestrictionFieldSpecified;
        
        private ushort bitOffsetField;
        
        private object itemField;
        
        private TextRefT nameField;
        
        private byte subindexField;
        
        public RecordItemT() {
        }
        
        public RecordItemT(
                    object Item, 
                    TextRefT Name, 
                    byte Subindex, 
                    ushort BitOffset, 
                    AccessRightsT AccessRightRestriction, 
                    bool AccessRightRestrictionSpecified) {
            this.itemField = Item;
            this.nameField = Name;
            this.subindexField = Subindex;
            this.bitOffsetField = BitOffset;
            this.accessRightRestrictionField = AccessRightRestriction;
            this.accessRightRestrictionFieldSpecified = AccessRightRestrictionSpecified;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatatypeRef", typeof(DatatypeRefT))]
        [System.Xml.Serialization.XmlElementAttribute("SimpleDatatype", typeof(SimpleDatatypeT))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                if ((this.itemField != value)) {
                    this.itemField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name")]
        public TextRefT Name {
            get {
                return this.nameField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Name");
                }
                if ((this.nameField != value)) {
                    this.nameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="subindex")]
        public byte Subindex {
            get {
                return this.subindexField;
            }
            set {
                if ((this.subindexField != value)) {
                    this.subindexField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="bitOffset")]
        public ushort BitOffset {
            get {
                return this.bitOffsetField;
            }
            set {
                if ((this.bitOffsetField != value)) {
                    this.bitOffsetField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="accessRightRestriction")]
        public AccessRightsT AccessRightRestriction {
            get {
                return this.accessRightRestrictionField;
            }
            set {
                if ((this.accessRightRestrictionField != value)) {
                    this.accessRightRestrictionField = value;
                    this.accessRightRestrictionFieldSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessRightRestrictionSpecified {
            get {
                return this.accessRightRestrictionFieldSpecified;
            }
            set {
                if ((this.accessRightRestrictionFieldSpecified != value)) {
                    this.accessRightRestrictionFieldSpecified = value;
                }
            }
        }
    }
}
