using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.DeviceEditorCPX
{
    /// <summary>
    ///     File reference with a local file and an identifier.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "FileType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "FileType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FileType
    {
        private string itemField;
        private FileTypeFileref filerefField;
        private string identifierField;

        public FileType()
        {
        }

        public FileType(string item, FileTypeFileref fileref, string identifier)
        {
            this.itemField = item;
            this.filerefField = fileref;
            this.identifierField = identifier;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LocalFile", Order = 0)]
        public string Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                if (this.itemField != value)
                {
                    this.itemField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="fileref")]
        public FileTypeFileref Fileref
        {
            get
            {
                return this.filerefField;
            }
            set
            {
                if (this.filerefField != value)
                {
                    this.filerefField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="identifier")]
        public string Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                if (this.identifierField != value)
                {
                    this.identifierField = value;
                }
            }
        }
    }
    
    /// <summary>
    ///     Parameter filter flag
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.ParameterFilterFlagType)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "ParameterFilterFlagType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "ParameterFilterFlagType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ParameterFilterFlagType
    {
        private List<StringRefType> displayNameField;
        private string nameField;

        public ParameterFilterFlagType()
        {
        }

        public ParameterFilterFlagType(List<StringRefType> displayName, string name)
        {
            this.displayNameField = displayName;
            this.nameField = name;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DisplayName", Order = 0)]
        public List<StringRefType> DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                if (this.displayNameField != value)
                {
                    this.displayNameField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName="name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                if (this.nameField != value)
                {
                    this.nameField = value;
                }
            }
        }
    }

    
    /// <summary>
    ///     Struct type with struct definition.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.TD_StructType)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "StructdefType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "StructdefType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StructdefType : TypedefType
    {
        private List<StructdefTypeComponent> componentField;
        private string iecTypeField;
        private string iecTypeLibField;

        public StructdefType()
        {
        }

        public StructdefType(List<StructdefTypeComponent> component, string iecType, string iecTypeLib)
        {
            this.componentField = component;
            this.iecTypeField = iecType;
            this.iecTypeLibField = iecTypeLib;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Component", Order = 0)]
        public List<StructdefTypeComponent> Component
        {
            get
            {
                return this.componentField;
            }
            set
            {
                if (this.componentField != value)
                {
                    this.componentField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="iecType")]
        public string IecType
        {
            get
            {
                return this.iecTypeField;
            }
            set
            {
                if (this.iecTypeField != value)
                {
                    this.iecTypeField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="iecTypeLib")]
        public string IecTypeLib
        {
            get
            {
                return this.iecTypeLibField;
            }
            set
            {
                if (this.iecTypeLibField != value)
                {
                    this.iecTypeLibField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Struct type component with IEC access settings.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.STRUCTTDCOMPONENT)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "StructdefTypeComponent")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StructdefTypeComponent
    {
        private ValueType defaultField;

        private StringRefType visibleNameField;

        private StringRefType unitField;

        private StringRefType descriptionField;

        private string filterFlagsField;

        private CustomType customField;

        private string identifierField;

        private string typeField;

        private StructdefTypeComponentOnlineaccess onlineaccessField;

        private StructdefTypeComponentOfflineaccess offlineaccessField;

        public StructdefTypeComponent()
        {
            this.onlineaccessField = StructdefTypeComponentOnlineaccess.Readwrite;
            this.offlineaccessField = StructdefTypeComponentOfflineaccess.Readwrite;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, ElementName = "Default")]
        public ValueType Default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Default");
                }
                if (!object.ReferenceEquals(this.defaultField, value))
                {
                    this.defaultField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1, ElementName = "VisibleName")]
        public StringRefType VisibleName
        {
            get
            {
                return this.visibleNameField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("VisibleName");
                }
                if (!object.ReferenceEquals(this.visibleNameField, value))
                {
                    this.visibleNameField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2, ElementName = "Unit")]
        public StringRefType Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Unit");
                }
                if (!object.ReferenceEquals(this.unitField, value))
                {
                    this.unitField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3, ElementName = "Description")]
        public StringRefType Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Description");
                }
                if (!object.ReferenceEquals(this.descriptionField, value))
                {
                    this.descriptionField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKENS", Order = 4, ElementName = "FilterFlags")]
        public string FilterFlags
        {
            get
            {
                return this.filterFlagsField;
            }
            set
            {
                if (this.filterFlagsField != value)
                {
                    this.filterFlagsField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5, ElementName = "Custom")]
        public CustomType Custom
        {
            get
            {
                return this.customField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Custom");
                }
                if (!object.ReferenceEquals(this.customField, value))
                {
                    this.customField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="identifier")]
        public string Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                if (this.identifierField != value)
                {
                    this.identifierField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="type")]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                if (this.typeField != value)
                {
                    this.typeField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="onlineaccess")]
        [System.ComponentModel.DefaultValueAttribute(StructdefTypeComponentOnlineaccess.Readwrite)]
        public StructdefTypeComponentOnlineaccess Onlineaccess
        {
            get
            {
                return this.onlineaccessField;
            }
            set
            {
                if (this.onlineaccessField != value)
                {
                    this.onlineaccessField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="offlineaccess")]
        [System.ComponentModel.DefaultValueAttribute(StructdefTypeComponentOfflineaccess.Readwrite)]
        public StructdefTypeComponentOfflineaccess Offlineaccess
        {
            get
            {
                return this.offlineaccessField;
            }
            set
            {
                if (this.offlineaccessField != value)
                {
                    this.offlineaccessField = value;
                }
            }
        }
    }
    
    /// <summary>
    ///     Range type with range definition. 1)
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.TD_RangeType)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "RangedefType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "RangedefType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RangedefType : TypedefType
    {
        private string minField;
        private string maxField;
        private string defaultField;
        private string basetypeField;

        public RangedefType()
        {
        }

        public RangedefType(string min, string max, string @default, string basetype)
        {
            this.minField = min;
            this.maxField = max;
            this.defaultField = @default;
            this.basetypeField = basetype;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, ElementName = "Min")]
        public string Min
        {
            get
            {
                return this.minField;
            }
            set
            {
                if (this.minField != value)
                {
                    this.minField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1, ElementName = "Max")]
        public string Max
        {
            get
            {
                return this.maxField;
            }
            set
            {
                if (this.maxField != value)
                {
                    this.maxField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2, ElementName = "Default")]
        public string Default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                if (this.defaultField != value)
                {
                    this.defaultField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName="basetype")]
        public string Basetype
        {
            get
            {
                return this.basetypeField;
            }
            set
            {
                if (this.basetypeField != value)
                {
                    this.basetypeField = value;
                }
            }
        }
    }
    
    /// <summary>
    ///     Type definition for enumerations.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.TYPEDEF_ENUMT)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "EnumdefType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "EnumdefType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EnumdefType : TypedefType
    {
        private List<EnumdefTypeEnum> enumField;

        private string basetypeField;

        public EnumdefType()
        {
            this.basetypeField = "std.INT";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Enum", Order = 0)]
        public List<EnumdefTypeEnum> Enum
        {
            get
            {
                return this.enumField;
            }
            set
            {
                if (this.enumField != value)
                {
                    this.enumField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName="basetype")]
        [System.ComponentModel.DefaultValueAttribute("std.INT")]
        public string Basetype
        {
            get
            {
                return this.basetypeField;
            }
            set
            {
                if (this.basetypeField != value)
                {
                    this.basetypeField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Enumeration entry with value, visible name and description.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.EnumType)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "EnumdefTypeEnum")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EnumdefTypeEnum
    {

        private ValueType valueField;

        private StringRefType visibleNameField;

        private StringRefType descriptionField;

        private List<System.Xml.XmlElement> anyField;

        private string identifierField;

        public EnumdefTypeEnum()
        {
        }

        public EnumdefTypeEnum(ValueType value, StringRefType visibleName, StringRefType description, List<System.Xml.XmlElement> any, string identifier)
        {
            this.valueField = value;
            this.visibleNameField = visibleName;
            this.descriptionField = description;
            this.anyField = any;
            this.identifierField = identifier;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, ElementName = "Value")]
        public ValueType Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Value");
                }
                if (!object.ReferenceEquals(this.valueField, value))
                {
                    this.valueField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1, ElementName = "VisibleName")]
        public StringRefType VisibleName
        {
            get
            {
                return this.visibleNameField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("VisibleName");
                }
                if (!object.ReferenceEquals(this.visibleNameField, value))
                {
                    this.visibleNameField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2, ElementName = "Description")]
        public StringRefType Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Description");
                }
                if (!object.ReferenceEquals(this.descriptionField, value))
                {
                    this.descriptionField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public List<System.Xml.XmlElement> Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                if (this.anyField != value)
                {
                    this.anyField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="identifier")]
        public string Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                if (this.identifierField != value)
                {
                    this.identifierField = value;
                }
            }
        }
    }

    
    /// <summary>
    /// Struct type definition for bit-fields (containers) containing the components the containers are composed of.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.BitfieldType)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "BitfielddefType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "BitfielddefType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BitfielddefType : TypedefType
    {
        private List<BitfielddefTypeComponent> componentField;

        private string basetypeField;

        public BitfielddefType()
        {
        }

        public BitfielddefType(List<BitfielddefTypeComponent> component, string basetype)
        {
            this.componentField = component;
            this.basetypeField = basetype;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Component", Order = 0)]
        public List<BitfielddefTypeComponent> Component
        {
            get
            {
                return this.componentField;
            }
            set
            {
                if (this.componentField != value)
                {
                    this.componentField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName="basetype")]
        public string Basetype
        {
            get
            {
                return this.basetypeField;
            }
            set
            {
                if (this.basetypeField != value)
                {
                    this.basetypeField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Component of a bit-field type definition with IEC access settings.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.BITFIELDTCOMPONENT)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "BitfielddefTypeComponent")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BitfielddefTypeComponent
    {
        private ValueType defaultField;

        private StringRefType visibleNameField;

        private StringRefType unitField;

        private StringRefType descriptionField;

        private string filterFlagsField;

        private CustomType customField;

        private List<System.Xml.XmlElement> anyField;

        private string identifierField;

        private string typeField;

        private BitfielddefTypeComponentOnlineaccess onlineaccessField;

        private BitfielddefTypeComponentOfflineaccess offlineaccessField;

        public BitfielddefTypeComponent()
        {
            this.onlineaccessField = BitfielddefTypeComponentOnlineaccess.Readwrite;
            this.offlineaccessField = BitfielddefTypeComponentOfflineaccess.Readwrite;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, ElementName = "Default")]
        public ValueType Default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Default");
                }
                if (!object.ReferenceEquals(this.defaultField, value))
                {
                    this.defaultField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1, ElementName = "VisibleName")]
        public StringRefType VisibleName
        {
            get
            {
                return this.visibleNameField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("VisibleName");
                }
                if (!object.ReferenceEquals(this.visibleNameField, value))
                {
                    this.visibleNameField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2, ElementName = "Unit")]
        public StringRefType Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Unit");
                }
                if (!object.ReferenceEquals(this.unitField, value))
                {
                    this.unitField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3, ElementName = "Description")]
        public StringRefType Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Description");
                }
                if (!object.ReferenceEquals(this.descriptionField, value))
                {
                    this.descriptionField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKENS", Order = 4, ElementName = "FilterFlags")]
        public string FilterFlags
        {
            get
            {
                return this.filterFlagsField;
            }
            set
            {
                if (this.filterFlagsField != value)
                {
                    this.filterFlagsField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5, ElementName = "Custom")]
        public CustomType Custom
        {
            get
            {
                return this.customField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Custom");
                }
                if (!object.ReferenceEquals(this.customField, value))
                {
                    this.customField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 6)]
        public List<System.Xml.XmlElement> Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                if (this.anyField != value)
                {
                    this.anyField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="identifier")]
        public string Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                if (this.identifierField != value)
                {
                    this.identifierField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName="type")]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                if (this.typeField != value)
                {
                    this.typeField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="onlineaccess")]
        [System.ComponentModel.DefaultValueAttribute(BitfielddefTypeComponentOnlineaccess.Readwrite)]
        public BitfielddefTypeComponentOnlineaccess Onlineaccess
        {
            get
            {
                return this.onlineaccessField;
            }
            set
            {
                if (this.onlineaccessField != value)
                {
                    this.onlineaccessField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="offlineaccess")]
        [System.ComponentModel.DefaultValueAttribute(BitfielddefTypeComponentOfflineaccess.Readwrite)]
        public BitfielddefTypeComponentOfflineaccess Offlineaccess
        {
            get
            {
                return this.offlineaccessField;
            }
            set
            {
                if (this.offlineaccessField != value)
                {
                    this.offlineaccessField = value;
                }
            }
        }
    }
    
    
    /// <summary>
    ///     Describes a set of parameter filter flags of a component.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.ParameterFilterFlags)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescriptionParameterFilterFlags")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionParameterFilterFlags
    {
        List<ParameterFilterFlagType> parameterFilterFlagField;

        public DeviceDescriptionParameterFilterFlags()
        {
        }

        public DeviceDescriptionParameterFilterFlags(List<ParameterFilterFlagType> parameterFilterFlag)
        {
            this.parameterFilterFlagField = parameterFilterFlag;
        }

        [System.Xml.Serialization.XmlElementAttribute("ParameterFilterFlag", Order = 0)]
        public List<ParameterFilterFlagType> ParameterFilterFlag
        {
            get
            {
                return this.parameterFilterFlagField;
            }
            set
            {
                if (this.parameterFilterFlagField != value)
                {
                    this.parameterFilterFlagField = value;
                }
            }
        }
    }
    
    /// <summary>
    ///     Describes a set of strings.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.Strings)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescriptionStrings")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionStrings
    {
        private List<DeviceDescriptionStringsLanguage> languageField;

        private string namespaceField;

        public DeviceDescriptionStrings()
        {
        }

        public DeviceDescriptionStrings(List<DeviceDescriptionStringsLanguage> language, string @namespace)
        {
            this.languageField = language;
            this.namespaceField = @namespace;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Language", Order = 0)]
        public List<DeviceDescriptionStringsLanguage> Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                if (this.languageField != value)
                {
                    this.languageField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="namespace")]
        public string Namespace
        {
            get
            {
                return this.namespaceField;
            }
            set
            {
                if (this.namespaceField != value)
                {
                    this.namespaceField = value;
                }
            }
        }
    }
    
    
    /// <summary>
    ///     Describes a set of strings for a specific language.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.Strings.Language)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescriptionStringsLanguage")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionStringsLanguage
    {
        private List<DeviceDescriptionStringsLanguageString> stringField;

        private string langField;

        public DeviceDescriptionStringsLanguage()
        {
        }

        public DeviceDescriptionStringsLanguage(List<DeviceDescriptionStringsLanguageString> @string, string lang)
        {
            this.stringField = @string;
            this.langField = lang;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("String", Order = 0)]
        public List<DeviceDescriptionStringsLanguageString> String
        {
            get
            {
                return this.stringField;
            }
            set
            {
                if (this.stringField != value)
                {
                    this.stringField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="language", AttributeName="lang")]
        public string Lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                if (this.langField != value)
                {
                    this.langField = value;
                }
            }
        }
    }
    
    
    /// <summary>
    ///     Describes a single string.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.Strings.Language.String)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescriptionStringsLanguageString")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionStringsLanguageString
    {
        private string identifierField;

        private string valueField;

        public DeviceDescriptionStringsLanguageString()
        {
        }

        public DeviceDescriptionStringsLanguageString(string identifier, string value)
        {
            this.identifierField = identifier;
            this.valueField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="identifier")]
        public string Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                if (this.identifierField != value)
                {
                    this.identifierField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                if (this.valueField != value)
                {
                    this.valueField = value;
                }
            }
        }
    }
    
    
    /// <summary>
    ///     Describes a set of files.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.Files)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescriptionFiles")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionFiles
    {
        private List<DeviceDescriptionFilesLanguage> languageField;

        private string namespaceField;

        public DeviceDescriptionFiles()
        {
        }

        public DeviceDescriptionFiles(List<DeviceDescriptionFilesLanguage> language, string @namespace)
        {
            this.languageField = language;
            this.namespaceField = @namespace;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Language", Order = 0)]
        public List<DeviceDescriptionFilesLanguage> Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                if (this.languageField != value)
                {
                    this.languageField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="namespace")]
        public string Namespace
        {
            get
            {
                return this.namespaceField;
            }
            set
            {
                if (this.namespaceField != value)
                {
                    this.namespaceField = value;
                }
            }
        }
    }
    
    
    /// <summary>
    ///     Describes a set of files for a specific language.
    /// </summary>
    /// <remarks>
    /// 1) (DevDesc.Files.Language)
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescriptionFilesLanguage")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionFilesLanguage
    {

        private List<FileType> fileField;

        private string langField;

        public DeviceDescriptionFilesLanguage()
        {
        }

        public DeviceDescriptionFilesLanguage(List<FileType> file, string lang)
        {
            this.fileField = file;
            this.langField = lang;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("File", Order = 0)]
        public List<FileType> File
        {
            get
            {
                return this.fileField;
            }
            set
            {
                if (this.fileField != value)
                {
                    this.fileField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="language", AttributeName="lang")]
        public string Lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                if (this.langField != value)
                {
                    this.langField = value;
                }
            }
        }
    }
}
