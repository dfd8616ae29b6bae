namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Services
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Services(BaseInterface baseInterface, ObservableCollection<ServiceDescription> providedServiceList, ObservableCollection<RequiredServiceDescription> requiredServicesList, ObservableCollection<string> supportedEngpVersions)
        {
            SupportedEngpVersions = supportedEngpVersions;
            BaseInterface = baseInterface;
            ProvidedServiceList = providedServiceList;
            RequiredServicesList = requiredServicesList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("SupportedEngpVersions", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<string> SupportedEngpVersions { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("BaseInterface", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public BaseInterface BaseInterface { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ProvidedServiceList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ServiceDescription> ProvidedServiceList { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("RequiredServicesList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<RequiredServiceDescription> RequiredServicesList { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static Services FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Services>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variants
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Variants(int defaultModuleCode, DeviceIdentification deviceIdentification, string deviceImage, ParameterReference parameterIdVariantSwitch, ObservableCollection<Variant> variantList)
        {
            DefaultModuleCode = defaultModuleCode;
            DeviceImage = deviceImage;
            ParameterIdVariantSwitch = parameterIdVariantSwitch;
            DeviceIdentification = deviceIdentification;
            VariantList = variantList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DefaultModuleCode", Required = Newtonsoft.Json.Required.Always)]
        public int DefaultModuleCode { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DeviceImage", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DeviceImage { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterIdVariantSwitch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdVariantSwitch { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DeviceIdentification", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DeviceIdentification DeviceIdentification { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("VariantList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<Variant> VariantList { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static Variants FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Variants>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebInterface
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public WebInterface(ObservableCollection<WebFile> webFiles, WebServer webServer, ObservableCollection<WebSite> webSites)
        {
            WebServer = webServer;
            WebSites = webSites;
            WebFiles = webFiles;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("WebServer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WebServer WebServer { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("WebSites", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<WebSite> WebSites { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("WebFiles", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<WebFile> WebFiles { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static WebInterface FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebInterface>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ChannelInstance
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ChannelInstance(ushort bitOffset, int channelId, int count, int offset)
        {
            ChannelId = channelId;
            Count = count;
            Offset = offset;
            BitOffset = bitOffset;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ChannelId", Required = Newtonsoft.Json.Required.Always)]
        public int ChannelId { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Count", Required = Newtonsoft.Json.Required.Always)]
        public int Count { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Offset", Required = Newtonsoft.Json.Required.Always)]
        public int Offset { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("BitOffset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort BitOffset { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static ChannelInstance FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ChannelInstance>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApPorts
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ApPorts(ObservableCollection<FieldbusPort> fieldbusList, ObservableCollection<ApPort> portList)
        {
            PortList = portList;
            FieldbusList = fieldbusList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PortList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<ApPort> PortList { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FieldbusList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<FieldbusPort> FieldbusList { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static ApPorts FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApPorts>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class OptionalFeatures
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public OptionalFeatures(int isProxy, int kokaInvisible, int kokaNeedProxy)
        {
            KokaInvisible = kokaInvisible;
            KokaNeedProxy = kokaNeedProxy;
            IsProxy = isProxy;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("KokaInvisible", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int KokaInvisible { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("KokaNeedProxy", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int KokaNeedProxy { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("IsProxy", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int IsProxy { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static OptionalFeatures FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<OptionalFeatures>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProcessData
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ProcessData(CrossCommunication crossCommunication, int minimumCycleTime, Synchronisation synchronisation)
        {
            MinimumCycleTime = minimumCycleTime;
            CrossCommunication = crossCommunication;
            Synchronisation = synchronisation;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("MinimumCycleTime", Required = Newtonsoft.Json.Required.Always)]
        public int MinimumCycleTime { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CrossCommunication", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CrossCommunication CrossCommunication { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Synchronisation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Synchronisation Synchronisation { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static ProcessData FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ProcessData>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Watchdog
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Watchdog(int nrtWatchdogMinimumTimeout, int processDataWatchdogMinimumTimeout, int stateTransitionMinimumTimeout)
        {
            ProcessDataWatchdogMinimumTimeout = processDataWatchdogMinimumTimeout;
            NrtWatchdogMinimumTimeout = nrtWatchdogMinimumTimeout;
            StateTransitionMinimumTimeout = stateTransitionMinimumTimeout;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ProcessDataWatchdogMinimumTimeout", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1000, 2147483647)]
        public int ProcessDataWatchdogMinimumTimeout { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("NrtWatchdogMinimumTimeout", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(100000, 2147483647)]
        public int NrtWatchdogMinimumTimeout { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("StateTransitionMinimumTimeout", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1000000, 2147483647)]
        public int StateTransitionMinimumTimeout { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static Watchdog FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Watchdog>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class MechanicBackplane
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public MechanicBackplane(int enumDataType, int mechanicBackplaneValue)
        {
            MechanicBackplaneValue = mechanicBackplaneValue;
            EnumDataType = enumDataType;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("MechanicBackplaneValue", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int MechanicBackplaneValue { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
        public int EnumDataType { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static MechanicBackplane FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<MechanicBackplane>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ModuleDependency
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ModuleDependency(int moduleCode, PlaceInApSystem placeInApSystem)
        {
            ModuleCode = moduleCode;
            PlaceInApSystem = placeInApSystem;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ModuleCode", Required = Newtonsoft.Json.Required.Always)]
        public int ModuleCode { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PlaceInApSystem", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PlaceInApSystem PlaceInApSystem { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static ModuleDependency FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ModuleDependency>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Oscilloscope
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Oscilloscope(ULoadOscilloscopeGraph uLoadOscilloscopeGraph)
        {
            ULoadOscilloscopeGraph = uLoadOscilloscopeGraph;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ULoadOscilloscopeGraph", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ULoadOscilloscopeGraph ULoadOscilloscopeGraph { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static Oscilloscope FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Oscilloscope>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Diagnosis
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Diagnosis(ObservableCollection<DiagnosisArgument> arguments, string description, string diagnosisId, string guideline, string name, ParameterReference parameterIdAcknowledgementType, ParameterReference parameterIdFaultReaction, ParameterReference parameterIdRestartBehaviour, ParameterReference parameterIdSeverity)
        {
            DiagnosisId = diagnosisId;
            Name = name;
            Description = description;
            Arguments = arguments;
            Guideline = guideline;
            ParameterIdSeverity = parameterIdSeverity;
            ParameterIdAcknowledgementType = parameterIdAcknowledgementType;
            ParameterIdFaultReaction = parameterIdFaultReaction;
            ParameterIdRestartBehaviour = parameterIdRestartBehaviour;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DiagnosisId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^0[x][0-9a-fA-F]{8}$")]
        public string DiagnosisId { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Arguments", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<DiagnosisArgument> Arguments { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Guideline", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Guideline { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterIdSeverity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdSeverity { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterIdAcknowledgementType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdAcknowledgementType { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterIdFaultReaction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdFaultReaction { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterIdRestartBehaviour", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdRestartBehaviour { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static Diagnosis FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Diagnosis>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class TraceElement
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TraceElement(ParameterReference data, string name)
        {
            Name = name;
            Data = data;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Data", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference Data { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static TraceElement FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TraceElement>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class EnumDataTypeDefinition
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public EnumDataTypeDefinition(int bits, string dataType, ObservableCollection<EnumValue> enumValues, int ethercatEnumId, int id, string name)
        {
            Id = id;
            Name = name;
            EthercatEnumId = ethercatEnumId;
            DataType = dataType;
            Bits = bits;
            EnumValues = enumValues;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Id", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int Id { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EthercatEnumId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int EthercatEnumId { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Bits", Required = Newtonsoft.Json.Required.Always)]
        public int Bits { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EnumValues", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<EnumValue> EnumValues { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static EnumDataTypeDefinition FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EnumDataTypeDefinition>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PhysicalQuantity
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public PhysicalQuantity(object dependsOn, string name, int physicalQuantityId, ObservableCollection<PhysicalUnit> physicalUnits)
        {
            PhysicalQuantityId = physicalQuantityId;
            Name = name;
            DependsOn = dependsOn;
            PhysicalUnits = physicalUnits;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PhysicalQuantityId", Required = Newtonsoft.Json.Required.Always)]
        public int PhysicalQuantityId { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DependsOn", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DependsOn { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PhysicalUnits", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<PhysicalUnit> PhysicalUnits { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
        
        public static PhysicalQuantity FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PhysicalQuantity>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
}
