namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class APDDV14 {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public APDDV14(ObservableCollection<ChannelGroup> channelGroups, ObservableCollection<Channel> channels, CommunicationConfiguration communicationConfiguration, Dependencies dependencies, Description description, Diagnoses diagnoses, LifeTimeData lifeTimeData, Metadata metadata, ObservableCollection<ParameterGroup> parameterGroups, Parameters parameters, Profiles profiles, Services services, Variants variants, WebInterface webInterface) {
            this.Metadata = metadata;
            this.Description = description;
            this.Variants = variants;
            ChannelGroups = channelGroups;
            Channels = channels;
            ParameterGroups = parameterGroups;
            this.Parameters = parameters;
            this.Services = services;
            this.CommunicationConfiguration = communicationConfiguration;
            this.Diagnoses = diagnoses;
            this.Dependencies = dependencies;
            this.LifeTimeData = lifeTimeData;
            this.Profiles = profiles;
            this.WebInterface = webInterface;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Metadata", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Metadata Metadata { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Description Description { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Variants", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public Variants Variants { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ChannelGroups", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ChannelGroup> ChannelGroups { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Channels", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<Channel> Channels { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterGroups", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ParameterGroup> ParameterGroups { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Parameters", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Parameters Parameters { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Services", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Services Services { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("CommunicationConfiguration", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public CommunicationConfiguration CommunicationConfiguration { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Diagnoses", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Diagnoses Diagnoses { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Dependencies", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Dependencies Dependencies { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("LifeTimeData", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public LifeTimeData LifeTimeData { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Profiles", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Profiles Profiles { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("WebInterface", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public WebInterface WebInterface { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static APDDV14 FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<APDDV14>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ChannelGroup {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public ChannelGroup(int channelGroupId, ObservableCollection<ChannelInstantiation> channels, int failSafeParameterGroupId, string name, ObservableCollection<int> parameterGroupIds) {
            Name = name;
            ChannelGroupId = channelGroupId;
            Channels = channels;
            FailSafeParameterGroupId = failSafeParameterGroupId;
            ParameterGroupIds = parameterGroupIds;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Name { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ChannelGroupId", Required=Newtonsoft.Json.Required.Always)]
        public int ChannelGroupId { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Channels", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ObservableCollection<ChannelInstantiation> Channels { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("FailSafeParameterGroupId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int FailSafeParameterGroupId { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterGroupIds", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<int> ParameterGroupIds { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static ChannelGroup FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ChannelGroup>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Channel {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Channel(int apNodeId, int arraySize, int bits, bool byteSwapNeeded, int channelId, string dataType, string description, Direction direction, string name, ObservableCollection<int> parameterGroupIds, int physicalQuantityId, int profile) {
            ChannelId = channelId;
            Name = name;
            this.Description = description;
            this.Direction = direction;
            DataType = dataType;
            ArraySize = arraySize;
            Bits = bits;
            Profile = profile;
            ApNodeId = apNodeId;
            PhysicalQuantityId = physicalQuantityId;
            ParameterGroupIds = parameterGroupIds;
            ByteSwapNeeded = byteSwapNeeded;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ChannelId", Required=Newtonsoft.Json.Required.Always)]
        public int ChannelId { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Name { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(1024, MinimumLength=8)]
        public string Description { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Direction", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Newtonsoft.Json.JsonConverterAttribute(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Direction Direction { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("DataType", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string DataType { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ArraySize", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(1, 2147483647)]
        public int ArraySize { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Bits", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(1, 2147483647)]
        public int Bits { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Profile", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Profile { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ApNodeId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ApNodeId { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("PhysicalQuantityId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PhysicalQuantityId { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterGroupIds", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<int> ParameterGroupIds { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ByteSwapNeeded", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ByteSwapNeeded { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Channel FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Channel>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CommunicationConfiguration {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public CommunicationConfiguration(ApPorts apPorts, bool hotplug, OptionalFeatures optionalFeatures, ProcessData processData, int startupDelay, Watchdog watchdog) {
            this.ApPorts = apPorts;
            this.ProcessData = processData;
            Hotplug = hotplug;
            this.Watchdog = watchdog;
            StartupDelay = startupDelay;
            this.OptionalFeatures = optionalFeatures;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ApPorts", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ApPorts ApPorts { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ProcessData", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ProcessData ProcessData { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Hotplug", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Hotplug { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Watchdog", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Watchdog Watchdog { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("StartupDelay", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(1, 2147483647)]
        public int StartupDelay { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("OptionalFeatures", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public OptionalFeatures OptionalFeatures { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static CommunicationConfiguration FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CommunicationConfiguration>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Dependencies {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Dependencies(MechanicBackplane mechanicBackplane, ObservableCollection<ModuleDependency> modulesNeeded) {
            ModulesNeeded = modulesNeeded;
            this.MechanicBackplane = mechanicBackplane;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ModulesNeeded", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ModuleDependency> ModulesNeeded { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("MechanicBackplane", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public MechanicBackplane MechanicBackplane { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Dependencies FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Dependencies>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Description {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Description(int apddSchemaVersion, int fileVersion, string fileVersionDate, string generatedBy, string language) {
            GeneratedBy = generatedBy;
            ApddSchemaVersion = apddSchemaVersion;
            FileVersion = fileVersion;
            FileVersionDate = fileVersionDate;
            Language = language;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("GeneratedBy", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string GeneratedBy { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ApddSchemaVersion", Required=Newtonsoft.Json.Required.Always)]
        public int ApddSchemaVersion { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("FileVersion", Required=Newtonsoft.Json.Required.Always)]
        public int FileVersion { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("FileVersionDate", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^2[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1}$")]
        public string FileVersionDate { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("Language", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Language { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Description FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Description>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Diagnoses {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Diagnoses(ObservableCollection<Diagnosis> diagnosisList) {
            DiagnosisList = diagnosisList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DiagnosisList", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ObservableCollection<Diagnosis> DiagnosisList { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Diagnoses FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Diagnoses>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class LifeTimeData {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public LifeTimeData(ObservableCollection<TraceElement> trace) {
            Trace = trace;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Trace", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<TraceElement> Trace { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static LifeTimeData FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LifeTimeData>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Metadata {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Metadata(ObservableCollection<EnumDataType> enumDataTypes, ObservableCollection<PhysicalQuantity> physicalQuantities) {
            EnumDataTypes = enumDataTypes;
            PhysicalQuantities = physicalQuantities;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EnumDataTypes", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<EnumDataType> EnumDataTypes { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("PhysicalQuantities", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<PhysicalQuantity> PhysicalQuantities { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Metadata FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Metadata>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterGroup {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public ParameterGroup(string name, int parameterGroupId, ObservableCollection<int> parameterIds) {
            Name = name;
            ParameterGroupId = parameterGroupId;
            ParameterIds = parameterIds;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Name { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterGroupId", Required=Newtonsoft.Json.Required.Always)]
        public int ParameterGroupId { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterIds", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ObservableCollection<int> ParameterIds { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static ParameterGroup FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterGroup>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Parameters {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Parameters(ObservableCollection<Parameter> parameterList, int startupParameterSize) {
            StartupParameterSize = startupParameterSize;
            ParameterList = parameterList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("StartupParameterSize", Required=Newtonsoft.Json.Required.Always)]
        public int StartupParameterSize { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterList", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<Parameter> ParameterList { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Parameters FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Parameters>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Profiles {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Profiles(ProfilesList supportedProfiles) {
            SupportedProfiles = supportedProfiles;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("SupportedProfiles", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ProfilesList SupportedProfiles { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Profiles FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Profiles>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Services {
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Services(BaseInterface baseInterface, ObservableCollection<ServiceDescription> providedServiceList, ObservableCollection<RequiredServiceDescription> requiredServicesList, ObservableCollection<string> supportedEngpVersions) {
            SupportedEngpVersions = supportedEngpVersions;
            this.BaseInterface = baseInterface;
            ProvidedServiceList = providedServiceList;
            RequiredServicesList = requiredServicesList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("SupportedEngpVersions", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<string> SupportedEngpVersions { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("BaseInterface", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public BaseInterface BaseInterface { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("ProvidedServiceList", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ServiceDescription> ProvidedServiceList { get; }
        [Newtonsoft.Json.JsonPropertyAttribute("RequiredServicesList", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<RequiredServiceDescription> RequiredServicesList { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Services FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Services>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
