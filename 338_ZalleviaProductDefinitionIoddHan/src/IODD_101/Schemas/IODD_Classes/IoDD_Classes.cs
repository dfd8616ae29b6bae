namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ValueRangeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(Float32ValueRangeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(UIntegerValueRangeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerValueRangeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(SingleValueT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(Float32ValueT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(UIntegerValueT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerValueT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanValueT))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="AbstractValueT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="AbstractValueT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public abstract partial class AbstractValueT {
    
    private TextRefT nameField;
    
    public AbstractValueT() {
    }
    
    public AbstractValueT(TextRefT name) {
        this.nameField = name;
    }
    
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(VariableT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardVariableT))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="AbstractVariableT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="AbstractVariableT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class AbstractVariableT : DataItemT {
    
    private System.Collections.Generic.List<RecordItemInfoT> recordItemInfoField;
    
    private TextRefT nameField;
    
    private TextRefT descriptionField;
    
    private AccessRightsT accessRightsField;
    
    private string defaultValueField;
    
    private bool dynamicField;
    
    public AbstractVariableT() {
        this.dynamicField = false;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RecordItemInfo")]
    public System.Collections.Generic.List<RecordItemInfoT> RecordItemInfo {
        get {
            return this.recordItemInfoField;
        }
        set {
            if ((this.recordItemInfoField != value)) {
                this.recordItemInfoField = value;
            }
        }
    }
    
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
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Description")]
    public TextRefT Description {
        get {
            return this.descriptionField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("Description");
            }
            if ((this.descriptionField != value)) {
                this.descriptionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="accessRights")]
    public AccessRightsT AccessRights {
        get {
            return this.accessRightsField;
        }
        set {
            if ((this.accessRightsField != value)) {
                this.accessRightsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="defaultValue")]
    public string DefaultValue {
        get {
            return this.defaultValueField;
        }
        set {
            if ((this.defaultValueField != value)) {
                this.defaultValueField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="dynamic")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Dynamic {
        get {
            return this.dynamicField;
        }
        set {
            if ((this.dynamicField != value)) {
                this.dynamicField = value;
            }
        }
    }
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ArrayT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="ArrayT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class ArrayT : ComplexDatatypeT {
    
    private object itemField;
    
    private uint countField;
    
    public ArrayT() {
    }
    
    public ArrayT(object item, uint count) {
        this.itemField = item;
        this.countField = count;
    }
    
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
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="count")]
    public uint Count {
        get {
            return this.countField;
        }
        set {
            if ((this.countField != value)) {
                this.countField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="BooleanT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="BooleanT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class BooleanT : SimpleDatatypeT {
    
    private System.Collections.Generic.List<BooleanValueT> singleValueField;
    
    public BooleanT() {
    }
    
    public BooleanT(System.Collections.Generic.List<BooleanValueT> singleValue) {
        this.singleValueField = singleValue;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("SingleValue")]
    public System.Collections.Generic.List<BooleanValueT> SingleValue {
        get {
            return this.singleValueField;
        }
        set {
            if ((this.singleValueField != value)) {
                this.singleValueField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="BooleanValueT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="BooleanValueT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class BooleanValueT : SingleValueT {
    
    private bool valueField;
    
    public BooleanValueT() {
    }
    
    public BooleanValueT(bool value) {
        this.valueField = value;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="value")]
    public bool Value {
        get {
            return this.valueField;
        }
        set {
            if ((this.valueField != value)) {
                this.valueField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(UnitCollectionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardEventCollectionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardVariableCollectionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EventCollectionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(MenuCollectionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalTextCollectionT))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="CollectionT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="CollectionT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class CollectionT {
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IOLinkCommNetworkProfileT))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="CommNetworkProfileT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="CommNetworkProfileT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public abstract partial class CommNetworkProfileT {
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ArrayT))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ComplexDatatypeT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="ComplexDatatypeT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public abstract partial class ComplexDatatypeT : DatatypeT {
    
    private bool subindexAccessSupportedField;
    
    public ComplexDatatypeT() {
        this.subindexAccessSupportedField = true;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="subindexAccessSupported")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool SubindexAccessSupported {
        get {
            return this.subindexAccessSupportedField;
        }
        set {
            if ((this.subindexAccessSupportedField != value)) {
                this.subindexAccessSupportedField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ConditionT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="ConditionT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class ConditionT {
    
    private string variableIdField;
    
    private byte subindexField;
    
    private bool subindexSpecifiedField;
    
    private byte valueField;
    
    public ConditionT() {
    }
    
    public ConditionT(string variableId, byte subindex, bool subindexSpecified, byte value) {
        this.variableIdField = variableId;
        this.subindexField = subindex;
        this.subindexSpecifiedField = subindexSpecified;
        this.valueField = value;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="token", AttributeName="variableId")]
    public string VariableId {
        get {
            return this.variableIdField;
        }
        set {
            if ((this.variableIdField != value)) {
                this.variableIdField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="subindex")]
    public byte Subindex {
        get {
            return this.subindexField;
        }
        set {
            if ((this.subindexField != value)) {
                this.subindexField = value;
                this.SubindexSpecified = true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SubindexSpecified {
        get {
            return this.subindexSpecifiedField;
        }
        set {
            if ((this.subindexSpecifiedField != value)) {
                this.subindexSpecifiedField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="value")]
    public byte Value {
        get {
            return this.valueField;
        }
        set {
            if ((this.valueField != value)) {
                this.valueField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractVariableT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(VariableT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardVariableT))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DataItemT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DataItemT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class DataItemT : ObjectT {
    
    private object itemField;
    
    public DataItemT() {
    }
    
    public DataItemT(object item) {
        this.itemField = item;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Datatype", typeof(DatatypeT))]
    [System.Xml.Serialization.XmlElementAttribute("DatatypeRef", typeof(DatatypeRefT))]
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DatatypeCollectionT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DatatypeCollectionT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class DatatypeCollectionT : CollectionT {
    
    private System.Collections.Generic.List<DatatypeT> datatypeField;
    
    public DatatypeCollectionT() {
    }
    
    public DatatypeCollectionT(System.Collections.Generic.List<DatatypeT> datatype) {
        this.datatypeField = datatype;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Datatype")]
    public System.Collections.Generic.List<DatatypeT> Datatype {
        get {
            return this.datatypeField;
        }
        set {
            if ((this.datatypeField != value)) {
                this.datatypeField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DatatypeRefT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DatatypeRefT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class DatatypeRefT {
    
    private string datatypeIdField;
    
    public DatatypeRefT() {
    }
    
    public DatatypeRefT(string datatypeId) {
        this.datatypeIdField = datatypeId;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="token", AttributeName="datatypeId")]
    public string DatatypeId {
        get {
            return this.datatypeIdField;
        }
        set {
            if ((this.datatypeIdField != value)) {
                this.datatypeIdField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataUnionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataOutUnionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataInUnionT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ComplexDatatypeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ArrayT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleDatatypeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeSpanT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(StringT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(OctetStringT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(NumberT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(Float32T))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(UIntegerT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerT))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DatatypeT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DatatypeT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public abstract partial class DatatypeT {
    
    private TextRefT nameField;
    
    private string idField;
    
    public DatatypeT() {
    }
    
    public DatatypeT(TextRefT name, string id) {
        this.nameField = name;
        this.idField = id;
    }
    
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
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="token", AttributeName="id")]
    public string Id {
        get {
            return this.idField;
        }
        set {
            if ((this.idField != value)) {
                this.idField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DeviceFunctionT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DeviceFunctionT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class DeviceFunctionT {
    
    private DatatypeCollectionT datatypeCollectionField;
    
    private VariableCollectionT variableCollectionField;
    
    private ProcessDataCollectionT processDataCollectionField;
    
    private EventCollectionT eventCollectionField;
    
    private UserInterfaceT userInterfaceField;
    
    public DeviceFunctionT() {
    }
    
    public DeviceFunctionT(DatatypeCollectionT datatypeCollection, VariableCollectionT variableCollection, ProcessDataCollectionT processDataCollection, EventCollectionT eventCollection, UserInterfaceT userInterface) {
        this.datatypeCollectionField = datatypeCollection;
        this.variableCollectionField = variableCollection;
        this.processDataCollectionField = processDataCollection;
        this.eventCollectionField = eventCollection;
        this.userInterfaceField = userInterface;
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="DatatypeCollection")]
    public DatatypeCollectionT DatatypeCollection {
        get {
            return this.datatypeCollectionField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("DatatypeCollection");
            }
            if ((this.datatypeCollectionField != value)) {
                this.datatypeCollectionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="VariableCollection")]
    public VariableCollectionT VariableCollection {
        get {
            return this.variableCollectionField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("VariableCollection");
            }
            if ((this.variableCollectionField != value)) {
                this.variableCollectionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="ProcessDataCollection")]
    public ProcessDataCollectionT ProcessDataCollection {
        get {
            return this.processDataCollectionField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("ProcessDataCollection");
            }
            if ((this.processDataCollectionField != value)) {
                this.processDataCollectionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="EventCollection")]
    public EventCollectionT EventCollection {
        get {
            return this.eventCollectionField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("EventCollection");
            }
            if ((this.eventCollectionField != value)) {
                this.eventCollectionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="UserInterface")]
    public UserInterfaceT UserInterface {
        get {
            return this.userInterfaceField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("UserInterface");
            }
            if ((this.userInterfaceField != value)) {
                this.userInterfaceField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DeviceIdentityT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DeviceIdentityT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class DeviceIdentityT {
    
    private TextRefT vendorTextField;
    
    private TextRefT vendorUrlField;
    
    private DeviceIdentityTVendorLogo vendorLogoField;
    
    private TextRefT deviceFamilyField;
    
    private DeviceVariantCollectionT deviceVariantCollectionField;
    
    private ushort vendorIdField;
    
    private string vendorNameField;
    
    private uint deviceIdField;
    
    public DeviceIdentityT() {
    }
    
    public DeviceIdentityT(TextRefT vendorText, TextRefT vendorUrl, DeviceIdentityTVendorLogo vendorLogo, TextRefT deviceFamily, DeviceVariantCollectionT deviceVariantCollection, ushort vendorId, string vendorName, uint deviceId) {
        this.vendorTextField = vendorText;
        this.vendorUrlField = vendorUrl;
        this.vendorLogoField = vendorLogo;
        this.deviceFamilyField = deviceFamily;
        this.deviceVariantCollectionField = deviceVariantCollection;
        this.vendorIdField = vendorId;
        this.vendorNameField = vendorName;
        this.deviceIdField = deviceId;
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="VendorText")]
    public TextRefT VendorText {
        get {
            return this.vendorTextField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("VendorText");
            }
            if ((this.vendorTextField != value)) {
                this.vendorTextField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="VendorUrl")]
    public TextRefT VendorUrl {
        get {
            return this.vendorUrlField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("VendorUrl");
            }
            if ((this.vendorUrlField != value)) {
                this.vendorUrlField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="VendorLogo")]
    public DeviceIdentityTVendorLogo VendorLogo {
        get {
            return this.vendorLogoField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("VendorLogo");
            }
            if ((this.vendorLogoField != value)) {
                this.vendorLogoField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="DeviceFamily")]
    public TextRefT DeviceFamily {
        get {
            return this.deviceFamilyField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("DeviceFamily");
            }
            if ((this.deviceFamilyField != value)) {
                this.deviceFamilyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="DeviceVariantCollection")]
    public DeviceVariantCollectionT DeviceVariantCollection {
        get {
            return this.deviceVariantCollectionField;
        }
        set {
            if ((value == null)) {
                throw new System.ArgumentNullException("DeviceVariantCollection");
            }
            if ((this.deviceVariantCollectionField != value)) {
                this.deviceVariantCollectionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="vendorId")]
    public ushort VendorId {
        get {
            return this.vendorIdField;
        }
        set {
            if ((this.vendorIdField != value)) {
                this.vendorIdField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="vendorName")]
    public string VendorName {
        get {
            return this.vendorNameField;
        }
        set {
            if ((this.vendorNameField != value)) {
                this.vendorNameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="deviceId")]
    public uint DeviceId {
        get {
            return this.deviceIdField;
        }
        set {
            if ((this.deviceIdField != value)) {
                this.deviceIdField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DeviceIdentityTVendorLogo")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class DeviceIdentityTVendorLogo {
    
    private string nameField;
    
    public DeviceIdentityTVendorLogo() {
    }
    
    public DeviceIdentityTVendorLogo(string name) {
        this.nameField = name;
    }
    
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DeviceVariantCollectionT")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DeviceVariantCollectionT")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class DeviceVariantCollectionT : CollectionT {
    
    private System.Collections.Generic.List<DeviceVariantT> deviceVariantField;
    
    public DeviceVariantCollectionT() {
    }
    
    public DeviceVariantCollectionT(System.Collections.Generic.List<DeviceVariantT> deviceVariant) {
        this.deviceVariantField = deviceVariant;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("DeviceVariant")]
    public System.Collections.Generic.List<DeviceVariantT> DeviceVariant {
        get {
            return this.deviceVariantField;
        }
        set {
            if ((this.deviceVariantField != value)) {
                this.deviceVariantField = value;
            }
        }
    }
}
}
