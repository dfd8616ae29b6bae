namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13 {

    #pragma warning disable // Disable all warnings

    /// <summary>
    /// Contains information about one diagnosis argument.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DiagnosisArgument {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public DiagnosisArgument(string dataType, string description, ushort indexNumber, string name) {
            IndexNumber = indexNumber;
            DataType = dataType;
            Name = name;
            Description = description;
        }
    
        /// <summary>
        /// Index number of the diagnosis argument in the diagnosis buffer.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IndexNumber", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, (ushort) 65535)]
        public ushort IndexNumber { get; }
    
        /// <summary>
        /// References the data type of the diagnosis argument.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string DataType { get; }
    
        /// <summary>
        /// Name with which the diagnosis argument is to be displayed.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Name { get; }
    
        /// <summary>
        /// Description with which the diagnosis argument is to be displayed.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Description { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static DiagnosisArgument FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DiagnosisArgument>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
    /// <summary>
    /// Contains the value and text of one enumeration value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class EnumValue {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public EnumValue(string text, int value) {
            Value = value;
            Text = text;
        }
    
        /// <summary>
        /// Value of the enumeration value
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Value", Required = Newtonsoft.Json.Required.Always)]
        public int Value { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Text", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Text { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static EnumValue FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EnumValue>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
    /// <summary>
    /// Conditional parameter definition.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ConditionalParameter {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ConditionalParameter(ParameterReference parameterId, System.Collections.ObjectModel.ObservableCollection<object> values) {
            ParameterId = parameterId;
            Values = values;
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute]
        public ParameterReference ParameterId { get; }
    
        /// <summary>
        /// Condition for parameter access
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Values", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<object> Values { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static ConditionalParameter FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ConditionalParameter>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
    /// <summary>
    /// Describes an AP data type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DataDefinition {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public DataDefinition(int arraySize, System.Collections.ObjectModel.ObservableCollection<DataDefinition> complexDataTypeDescription, string dataType, object defaultValue, string description, LimitEnumValues limitEnumValues, object maximumValue, object minimumValue, string name, int physicalUnitId, int relevantBits, double scalingFactor, System.Collections.ObjectModel.ObservableCollection<int> validPhysicalUnitIds) {
            Name = name;
            Description = description;
            DefaultValue = defaultValue;
            ScalingFactor = scalingFactor;
            DataType = dataType;
            RelevantBits = relevantBits;
            ArraySize = arraySize;
            LimitEnumValues = limitEnumValues;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            PhysicalUnitId = physicalUnitId;
            ValidPhysicalUnitIds = validPhysicalUnitIds;
            ComplexDataTypeDescription = complexDataTypeDescription;
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute]
        public string Name { get; }
    
        /// <summary>
        /// Descriptive standard text, intended for developers
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Description { get; }
    
        /// <summary>
        /// Substitute if no value can be read, e.g. for complex data types or during write only
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DefaultValue", Required = Newtonsoft.Json.Required.Always)]
        public object DefaultValue { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ScalingFactor", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ScalingFactor { get; }
    
        /// <summary>
        /// Identifier for configurator applications to check which data type is represented here, among other things
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string DataType { get; }
    
        /// <summary>
        /// Number of bits to be read for this AP data type, only for BOOL 8, 16, 32, and 64 types required, 0 if undefined
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("RelevantBits", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int RelevantBits { get; }
    
        /// <summary>
        /// If this is an array, the fixed number of entries
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ArraySize", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, int.MaxValue)]
        public int ArraySize { get; }
    
        /// <summary>
        /// Restricts enumeration values to a defined value range
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("LimitEnumValues", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public LimitEnumValues LimitEnumValues { get; }
    
        /// <summary>
        /// Minimum value of the AP data type in physical representation (scaled)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MinimumValue", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object MinimumValue { get; set; }
    
        /// <summary>
        /// Maximum value of the AP data type in physical representation (scaled)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("MaximumValue", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object MaximumValue { get; set; }
    
        /// <summary>
        /// Physical unit of the value of the AP data type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PhysicalUnitId", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PhysicalUnitId { get; }
    
        /// <summary>
        /// List of all alternative physical units that the device can be set to
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ValidPhysicalUnitIds", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ValidPhysicalUnitIds { get; }
    
        /// <summary>
        /// If this is a complex data type (for example structure), the definition of the elements of this type, otherwise
        /// empty.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ComplexDataTypeDescription", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<DataDefinition> ComplexDataTypeDescription { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static DataDefinition FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DataDefinition>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    /// <summary>
    /// Settings to configure the translation of between the APID and the Fieldbus process buffer
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class FieldbusSettings {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public FieldbusSettings(ushort bitOffset, bool byteSwapNeeded, bool isStartupParameter) {
            IsStartupParameter = isStartupParameter;
            BitOffset = bitOffset;
            ByteSwapNeeded = byteSwapNeeded;
        }
    
        /// <summary>
        /// This parameter shall be transmitted at fieldbus startup. The setting shall be defined by the fieldbus itself
        /// (e.g. PNO - PROFINET, ODVA - EtherNet/IP). This last instance of a parameter is the valid one, e.g. StCoCo
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("IsStartupParameter", Required = Newtonsoft.Json.Required.Always)]
        public bool IsStartupParameter { get; }
    
        /// <summary>
        /// The position of the first bit in process data buffer
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("BitOffset", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, (ushort) 65535)]
        public ushort BitOffset { get; }
    
        /// <summary>
        /// If set to true then the content of the two bytes at bit offset are swapped before interpretation. This flag
        /// may be used, e.g. if you access 16 bit words at an odd byte address
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ByteSwapNeeded", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ByteSwapNeeded { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static FieldbusSettings FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FieldbusSettings>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    /// <summary>
    /// Describes instances of a parameter of the same type. This is used if a parameter exists multiple times.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterInstances {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ParameterInstances(ushort firstIndex, ushort numberOfInstances, ushort type) {
            FirstIndex = firstIndex;
            NumberOfInstances = numberOfInstances;
            Type = type;
        }
    
        /// <summary>
        /// Because every parameter instance has the same index number, the first index number of an instance is described
        /// in this parameter.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("FirstIndex", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, (ushort) 65535)]
        public ushort FirstIndex { get; }
    
        /// <summary>
        /// If a parameter exists multiple times (e.g. segments of a positioning profile) this is the total number of
        /// instances.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("NumberOfInstances", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(1, (ushort) 65535)]
        public ushort NumberOfInstances { get; }
    
        /// <summary>
        /// If a parameter exists multiple times (e.g. segments of a positioning profile) this is the number of "records".
        /// Each "record" contains instances with the same index number.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Type", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, (ushort) 65535)]
        public ushort Type { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static ParameterInstances FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterInstances>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    /// <summary>
    /// Contains information about a port service and its instance.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ServiceInstantiation {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ServiceInstantiation(int serviceId, ushort serviceInstance) {
            ServiceId = serviceId;
            ServiceInstance = serviceInstance;
        }
    
        /// <summary>
        /// Identifier of the service.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ServiceId", Required = Newtonsoft.Json.Required.Always)]
        public int ServiceId { get; }
    
        /// <summary>
        /// Instance of the service. Required to distinguish between different instances of the same service on one port.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ServiceInstance", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, (ushort) 65535)]
        public ushort ServiceInstance { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static ServiceInstantiation FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceInstantiation>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    /// <summary>
    /// Contains a description of the AP parameter
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class MethodParameter {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public MethodParameter(System.Collections.ObjectModel.ObservableCollection<MethodParameter> complexDataTypeDescription, string dataType, string description, int index, string name, int physicalQuantityId, SizeDescription sizeDescription) {
            Index = index;
            Name = name;
            Description = description;
            DataType = dataType;
            SizeDescription = sizeDescription;
            PhysicalQuantityId = physicalQuantityId;
            ComplexDataTypeDescription = complexDataTypeDescription;
        }

        [Newtonsoft.Json.JsonPropertyAttribute("Index", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, int.MaxValue)]
        public int Index { get; }

        /// <summary>
        /// Name of the parameter
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Name { get; }

        /// <summary>
        /// Description of the parameter
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Description { get; }

        /// <summary>
        /// Identifier for the type of the parameter
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string DataType { get; }

        /// <summary>
        /// Describes the size of a parameter. If two entries are Provided, TLV encoding of the array has to be used.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("SizeDescription", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public SizeDescription SizeDescription { get; }

        /// <summary>
        /// Is the type of the parameter represented as enum the object dictionary (e.g. uint showups)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("PhysicalQuantityId", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PhysicalQuantityId { get; }

        /// <summary>
        /// If this is a complex data type (for example structure), the definition of the elements of this type, otherwise
        /// empty.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ComplexDataTypeDescription", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> ComplexDataTypeDescription { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }

        public static MethodParameter FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<MethodParameter>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    /// <summary>
    /// Describes the provider if there are multiple solutions. If a Provider is selected all parameter set up to this will
    /// be hidden
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProvidingDevice {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ProvidingDevice(int enumDataType, int providingDeviceValue) {
            ProvidingDeviceValue = providingDeviceValue;
            EnumDataType = enumDataType;
        }
    
        /// <summary>
        /// The value of the enum that selects this provider.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ProvidingDeviceValue", Required = Newtonsoft.Json.Required.Always)]
        public int ProvidingDeviceValue { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
        public int EnumDataType { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static ProvidingDevice FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ProvidingDevice>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class VariantIdentification {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public VariantIdentification(string configuratorCode, uint zalleviaPartNumberDevice, int moduleClass, int moduleCode, int numberOfApNodes, string orderText) {
            ModuleCode = moduleCode;
            ModuleClass = moduleClass;
            NumberOfApNodes = numberOfApNodes;
            OrderText = orderText;
            ZalleviaPartNumberDevice = zalleviaPartNumberDevice;
            ConfiguratorCode = configuratorCode;
        }

        /// <summary>
        /// Module code from APID of this device.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ModuleCode", Required = Newtonsoft.Json.Required.Always)]
        public int ModuleCode { get; }

        /// <summary>
        /// Module class from APID of this device.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ModuleClass", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, 255)]
        public int ModuleClass { get; }

        /// <summary>
        /// Number of Nodes from APID of this device.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("NumberOfApNodes", Required = Newtonsoft.Json.Required.Always)]
        public int NumberOfApNodes { get; }

        /// <summary>
        /// Order text from APID of this device.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("OrderText", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string OrderText { get; }

        /// <summary>
        /// Part number from APID of this device.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ZalleviaPartNumberDevice", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0d, 4294967295d)]
        public uint ZalleviaPartNumberDevice { get; }

        /// <summary>
        /// Configurator code from APID of this device.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ConfiguratorCode", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string ConfiguratorCode { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }

        public static VariantIdentification FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<VariantIdentification>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    /// <summary>
    /// Filename and location of the additional file.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class FileDefinition {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public FileDefinition(object fileLocation, string fileName) {
            FileName = fileName;
            FileLocation = fileLocation;
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("FileName", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string FileName { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("FileLocation", Required = Newtonsoft.Json.Required.Always)]
        public object FileLocation { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static FileDefinition FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FileDefinition>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
    /// <summary>
    /// Limits the range of values in an enumeration to the defined list
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class LimitEnumValues {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public LimitEnumValues(int enumDataType, EnumValues enumValues) {
            EnumDataType = enumDataType;
            EnumValues = enumValues;
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
        public int EnumDataType { get; }
    
        /// <summary>
        /// Only valid enumeration values within the defined value range are allowed
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("EnumValues", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnumValues EnumValues { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static LimitEnumValues FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LimitEnumValues>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    /// <summary>
    /// Describes Byte size and element count of a type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class SizeDescription {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public SizeDescription(int byteSize, object describingMethodParameter, int elementCount) {
            ByteSize = byteSize;
            ElementCount = elementCount;
            DescribingMethodParameter = describingMethodParameter;
        }
    
        /// <summary>
        /// Total number of bytes stored in the type
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ByteSize", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, int.MaxValue)]
        public int ByteSize { get; }
    
        /// <summary>
        /// Number of elements of an array
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ElementCount", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, int.MaxValue)]
        public int ElementCount { get; }
    
        /// <summary>
        /// Reference to the parameter (via index) that describes the size
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DescribingMethodParameter", Required = Newtonsoft.Json.Required.AllowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DescribingMethodParameter { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static SizeDescription FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SizeDescription>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class EnumValues : System.Collections.ObjectModel.ObservableCollection<int> {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public EnumValues() {
        }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
        public static EnumValues FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EnumValues>(data, new Newtonsoft.Json.JsonSerializerSettings{PreserveReferencesHandling=Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
    #pragma warning restore // Enable all warnings

}
