using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorCPX {


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=false)]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class DeviceDescription {
        
        private DeviceDescriptionTypes typesField;
        
        private DeviceDescriptionParameterFilterFlags parameterFilterFlagsField;
        
        private List<DeviceDescriptionStrings> stringsField;
        
        private DeviceDescriptionFiles filesField;
        
        private DeviceDescriptionDevice deviceField;
        
        private List<DeviceDescriptionModule> modulesField;
        
        public DeviceDescription() {
        }
        
        public DeviceDescription(DeviceDescriptionTypes types, DeviceDescriptionParameterFilterFlags parameterFilterFlags, List<DeviceDescriptionStrings> strings, DeviceDescriptionFiles files, DeviceDescriptionDevice device, List<DeviceDescriptionModule> modules) {
            this.typesField = types;
            this.parameterFilterFlagsField = parameterFilterFlags;
            this.stringsField = strings;
            this.filesField = files;
            this.deviceField = device;
            this.modulesField = modules;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeviceDescriptionTypes Types {
            get {
                return this.typesField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Types");
                }
                if ((object.ReferenceEquals(this.typesField, value) != true)) {
                    this.typesField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DeviceDescriptionParameterFilterFlags ParameterFilterFlags {
            get {
                return this.parameterFilterFlagsField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ParameterFilterFlags");
                }
                if ((object.ReferenceEquals(this.parameterFilterFlagsField, value) != true)) {
                    this.parameterFilterFlagsField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Strings", Order=2)]
        public List<DeviceDescriptionStrings> Strings {
            get {
                return this.stringsField;
            }
            set {
                if ((object.ReferenceEquals(this.stringsField, value) != true)) {
                    this.stringsField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DeviceDescriptionFiles Files {
            get {
                return this.filesField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Files");
                }
                if ((object.ReferenceEquals(this.filesField, value) != true)) {
                    this.filesField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DeviceDescriptionDevice Device {
            get {
                return this.deviceField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Device");
                }
                if ((object.ReferenceEquals(this.deviceField, value) != true)) {
                    this.deviceField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("CPXModuleEditor", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Module", IsNullable=false)]
        public List<DeviceDescriptionModule> Modules {
            get {
                return this.modulesField;
            }
            set {
                if ((object.ReferenceEquals(this.modulesField, value) != true)) {
                    this.modulesField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionTypes {
        
        private object[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private string namespaceField;
        
        public DeviceDescriptionTypes() {
        }
        
        public DeviceDescriptionTypes(object[] items, ItemsChoiceType[] itemsElementName, string @namespace) {
            this.itemsField = items;
            this.itemsElementNameField = itemsElementName;
            this.namespaceField = @namespace;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArrayType", typeof(ArraydefType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BitfieldType", typeof(BitfielddefType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("EnumType", typeof(EnumdefType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RangeType", typeof(RangedefType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("StructType", typeof(StructdefType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UnionType", typeof(StructdefType), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                if ((object.ReferenceEquals(this.itemsField, value) != true)) {
                    this.itemsField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                if ((object.ReferenceEquals(this.itemsElementNameField, value) != true)) {
                    this.itemsElementNameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="namespace", DataType="NCName")]
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                if ((object.ReferenceEquals(this.namespaceField, value) != true)) {
                    this.namespaceField = value;
                }
            }
        }
    }
}
