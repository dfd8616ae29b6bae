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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ProfileHeaderT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="ProfileHeaderT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ProfileHeaderT {
        
        private ProfileHeaderTISO15745Reference iSO15745ReferenceField;
        
        private ProfileHeaderTProfileClassID profileClassIDField;
        
        private ProfileHeaderTProfileIdentification profileIdentificationField;
        
        private ProfileHeaderTProfileName profileNameField;
        
        private string profileRevisionField;
        
        private ProfileHeaderTProfileSource profileSourceField;
        
        public ProfileHeaderT() {
        }
        
        public ProfileHeaderT(
                    ProfileHeaderTProfileIdentification ProfileIdentification, 
                            string ProfileRevision, 
                            ProfileHeaderTProfileName ProfileName, 
                            ProfileHeaderTProfileSource ProfileSource, 
                            ProfileHeaderTProfileClassID ProfileClassID, 
                            ProfileHeaderTISO15745Reference ISO15745Reference) {
            this.profileIdentificationField = ProfileIdentification;
            this.profileRevisionField = ProfileRevision;
            this.profileNameField = ProfileName;
            this.profileSourceField = ProfileSource;
            this.profileClassIDField = ProfileClassID;
            this.iSO15745ReferenceField = ISO15745Reference;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProfileIdentification")]
        public ProfileHeaderTProfileIdentification ProfileIdentification {
            get {
                return this.profileIdentificationField;
            }
            set {
                if ((this.profileIdentificationField != value)) {
                    this.profileIdentificationField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProfileRevision")]
        public string ProfileRevision {
            get {
                return this.profileRevisionField;
            }
            set {
                if ((this.profileRevisionField != value)) {
                    this.profileRevisionField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProfileName")]
        public ProfileHeaderTProfileName ProfileName {
            get {
                return this.profileNameField;
            }
            set {
                if ((this.profileNameField != value)) {
                    this.profileNameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProfileSource")]
        public ProfileHeaderTProfileSource ProfileSource {
            get {
                return this.profileSourceField;
            }
            set {
                if ((this.profileSourceField != value)) {
                    this.profileSourceField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProfileClassID")]
        public ProfileHeaderTProfileClassID ProfileClassID {
            get {
                return this.profileClassIDField;
            }
            set {
                if ((this.profileClassIDField != value)) {
                    this.profileClassIDField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ISO15745Reference")]
        public ProfileHeaderTISO15745Reference ISO15745Reference {
            get {
                return this.iSO15745ReferenceField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ISO15745Reference");
                }
                if ((this.iSO15745ReferenceField != value)) {
                    this.iSO15745ReferenceField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ProfileHeaderTISO15745Reference")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ProfileHeaderTISO15745Reference {
        
        private string iSO15745EditionField;
        
        private string iSO15745PartField;
        
        private string profileTechnologyField;
        
        public ProfileHeaderTISO15745Reference() {
        }
        
        public ProfileHeaderTISO15745Reference(
                    string ISO15745Part, 
                    string ISO15745Edition, 
                    string ProfileTechnology) {
            this.iSO15745PartField = ISO15745Part;
            this.iSO15745EditionField = ISO15745Edition;
            this.profileTechnologyField = ProfileTechnology;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", ElementName="ISO15745Part")]
        public string ISO15745Part {
            get {
                return this.iSO15745PartField;
            }
            set {
                if ((this.iSO15745PartField != value)) {
                    this.iSO15745PartField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", ElementName="ISO15745Edition")]
        public string ISO15745Edition {
            get {
                return this.iSO15745EditionField;
            }
            set {
                if ((this.iSO15745EditionField != value)) {
                    this.iSO15745EditionField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProfileTechnology")]
        public string ProfileTechnology {
            get {
                return this.profileTechnologyField;
            }
            set {
                if ((this.profileTechnologyField != value)) {
                    this.profileTechnologyField = value;
                }
            }
        }
    }
}
