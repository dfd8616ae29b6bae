using Zallevia.ProductDefinition.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class APDDV16
    {
        [JsonProperty("Metadata", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Metadata Metadata { get; }

        [JsonProperty("Description", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Description Description { get; }

        [JsonProperty("Variants", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Variants Variants { get; }

        [JsonProperty("ChannelGroups", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<ChannelGroup> ChannelGroups { get; }

        [JsonProperty("Channels", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<Channel> Channels { get; }

        [JsonProperty("ParameterGroups", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<ParameterGroup> ParameterGroups { get; }

        [JsonProperty("Parameters", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Parameters Parameters { get; }

        [JsonProperty("Services", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Services Services { get; }

        [JsonProperty("CommunicationConfiguration", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public CommunicationConfiguration CommunicationConfiguration { get; }

        [JsonProperty("Diagnoses", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Diagnoses Diagnoses { get; }

        [JsonProperty("Dependencies", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Dependencies Dependencies { get; }

        [JsonProperty("LifeTimeData", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public LifeTimeData LifeTimeData { get; }

        [JsonProperty("Profiles", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Profiles Profiles { get; }

        [JsonProperty("WebInterface", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public WebInterface WebInterface { get; }

        [JsonProperty("DeviceFeatures", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DeviceFeatures DeviceFeatures { get; }

        public static APDDV16 FromJson(string data) => JsonConvert.DeserializeObject<APDDV16>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });

        [JsonConstructor]
        public APDDV16(ObservableCollection<ChannelGroup> channelGroups, ObservableCollection<Channel> channels, CommunicationConfiguration communicationConfiguration, Dependencies dependencies, Description description, DeviceFeatures deviceFeatures, Diagnoses diagnoses, LifeTimeData lifeTimeData, Metadata metadata, ObservableCollection<ParameterGroup> parameterGroups, Parameters parameters, Profiles profiles, Services services, Variants variants, WebInterface webInterface)
        {
            this.Metadata = metadata;
            this.Description = description;
            this.Variants = variants;
            this.ChannelGroups = channelGroups;
            this.Channels = channels;
            this.ParameterGroups = parameterGroups;
            this.Parameters = parameters;
            this.Services = services;
            this.CommunicationConfiguration = communicationConfiguration;
            this.Diagnoses = diagnoses;
            this.Dependencies = dependencies;
            this.LifeTimeData = lifeTimeData;
            this.Profiles = profiles;
            this.WebInterface = webInterface;
            this.DeviceFeatures = deviceFeatures;
        }

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { 
            PreserveReferencesHandling = PreserveReferencesHandling.All,
        });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ChannelGroup
    {
        [JsonProperty("Name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        [JsonProperty("ChannelGroupId", Required = Required.Always)]
        public int ChannelGroupId { get; }

        [JsonProperty("Channels", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<ChannelInstance> Channels { get; }

        [JsonProperty("FailSafeParameterGroupId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int FailSafeParameterGroupId { get; }

        [JsonProperty("ParameterGroupIds", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<int> ParameterGroupIds { get; }

        [JsonConstructor]
        public ChannelGroup(int channelGroupId, ObservableCollection<ChannelInstance> channels, int failSafeParameterGroupId, string name, ObservableCollection<int> parameterGroupIds)
        {
            this.Name = name;
            this.ChannelGroupId = channelGroupId;
            this.Channels = channels;
            this.FailSafeParameterGroupId = failSafeParameterGroupId;
            this.ParameterGroupIds = parameterGroupIds;
        }

        public static ChannelGroup FromJson(string data) => JsonConvert.DeserializeObject<ChannelGroup>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Channel
    {
        [JsonProperty("ChannelId", Required = Required.Always)]
        public int ChannelId { get; }

        [JsonProperty("Name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Name { get; }

        [JsonProperty("Description", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(1024, MinimumLength = 8)]
        public string Description { get; }

        [JsonProperty("Direction", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Direction Direction { get; }

        [JsonProperty("DataType", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get; }

        [JsonProperty("ArraySize", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int ArraySize { get; }

        [JsonProperty("Bits", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int Bits { get; }

        [JsonProperty("ProfileList", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<int> ProfileList { get; }

        [JsonProperty("ApNodeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ApNodeId { get; }

        [JsonProperty("ParameterGroupIds", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<int> ParameterGroupIds { get; }

        [JsonProperty("ByteSwapNeeded", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ByteSwapNeeded { get; }

        [JsonProperty("PhysicalUnit", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public object PhysicalUnit { get; }

        [JsonConstructor]
        public Channel(int apNodeId, int arraySize, int bits, bool byteSwapNeeded, int channelId, string dataType, string description, Direction direction, string name, ObservableCollection<int> parameterGroupIds, object physicalUnit, ObservableCollection<int> profileList)
        {
            this.ChannelId = channelId;
            this.Name = name;
            this.Description = description;
            this.Direction = direction;
            this.DataType = dataType;
            this.ArraySize = arraySize;
            this.Bits = bits;
            this.ProfileList = profileList;
            this.ApNodeId = apNodeId;
            this.ParameterGroupIds = parameterGroupIds;
            this.ByteSwapNeeded = byteSwapNeeded;
            this.PhysicalUnit = physicalUnit;
        }

        public static Channel FromJson(string data) => JsonConvert.DeserializeObject<Channel>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CommunicationConfiguration
    {
        [JsonProperty("ApPorts", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ApPorts ApPorts { get; }

        [JsonProperty("ProcessData", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ProcessData ProcessData { get; }

        [JsonProperty("Hotplug", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Hotplug { get; }

        [JsonProperty("Watchdog", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Watchdog Watchdog { get; }

        [JsonProperty("StartupDelay", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int StartupDelay { get; }

        [JsonProperty("OptionalFeatures", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public OptionalFeatures OptionalFeatures { get; }

        [JsonConstructor]
        public CommunicationConfiguration(ApPorts apPorts, bool hotplug, OptionalFeatures optionalFeatures, ProcessData processData, int startupDelay, Watchdog watchdog)
        {
            this.ApPorts = apPorts;
            this.ProcessData = processData;
            this.Hotplug = hotplug;
            this.Watchdog = watchdog;
            this.StartupDelay = startupDelay;
            this.OptionalFeatures = optionalFeatures;
        }

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { 
            PreserveReferencesHandling = PreserveReferencesHandling.All,
        });

        public static CommunicationConfiguration FromJson(string data) => JsonConvert.DeserializeObject<CommunicationConfiguration>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Dependencies
    {
        [JsonProperty("ModulesNeeded", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<ModuleDependency> ModulesNeeded { get; }

        [JsonProperty("MechanicBackplane", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public MechanicBackplane MechanicBackplane { get; }

        [JsonConstructor]
        public Dependencies(MechanicBackplane mechanicBackplane, ObservableCollection<ModuleDependency> modulesNeeded)
        {
            this.ModulesNeeded = modulesNeeded;
            this.MechanicBackplane = mechanicBackplane;
        }

        public static Dependencies FromJson(string data) => JsonConvert.DeserializeObject<Dependencies>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All, });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Description
    {
        [JsonProperty("GeneratedBy", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string GeneratedBy { get; }

        [JsonProperty("ApddSchemaVersion", Required = Required.Always)]
        public int ApddSchemaVersion { get; }

        [JsonProperty("FileVersion", Required = Required.Always)]
        public int FileVersion { get; }

        [JsonProperty("FileVersionDate", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^2[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1}$")]
        public string FileVersionDate { get; }

        [JsonProperty("Language", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Language { get; }

        [JsonConstructor]
        public Description(int apddSchemaVersion, int fileVersion, string fileVersionDate, string generatedBy, string language)
        {
            this.GeneratedBy = generatedBy;
            this.ApddSchemaVersion = apddSchemaVersion;
            this.FileVersion = fileVersion;
            this.FileVersionDate = fileVersionDate;
            this.Language = language;
        }

        public static Description FromJson(string data) => JsonConvert.DeserializeObject<Description>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DeviceFeatures
    {
        [JsonProperty("Oscilloscope", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Oscilloscope Oscilloscope { get; }

        [JsonConstructor]
        public DeviceFeatures(Oscilloscope oscilloscope)
        {
            this.Oscilloscope = oscilloscope;
        }

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings
        {
            PreserveReferencesHandling = PreserveReferencesHandling.All
        });
        public static DeviceFeatures FromJson(string data) => JsonConvert.DeserializeObject<DeviceFeatures>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Diagnoses
    {
        [JsonProperty("DiagnosisList", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<Diagnosis> DiagnosisList { get; }

        [JsonConstructor]
        public Diagnoses(ObservableCollection<Diagnosis> diagnosisList)
        {
            this.DiagnosisList = diagnosisList;
        }

        public static Diagnoses FromJson(string data) => JsonConvert.DeserializeObject<Diagnoses>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class LifeTimeData
    {
        [JsonProperty("Trace", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<TraceElement> Trace { get; }

        [JsonConstructor]
        public LifeTimeData(ObservableCollection<TraceElement> trace)
        {
            this.Trace = trace;
        }

        public static LifeTimeData FromJson(string data) => JsonConvert.DeserializeObject<LifeTimeData>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Metadata
    {
        [JsonProperty("EnumDataTypes", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<EnumDataTypeDefinition> EnumDataTypes { get; }

        [JsonProperty("PhysicalQuantities", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<PhysicalQuantity> PhysicalQuantities { get; }

        [JsonConstructor]
        public Metadata(ObservableCollection<EnumDataTypeDefinition> enumDataTypes, ObservableCollection<PhysicalQuantity> physicalQuantities)
        {
            this.EnumDataTypes = enumDataTypes;
            this.PhysicalQuantities = physicalQuantities;
        }

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings
        {
            PreserveReferencesHandling = PreserveReferencesHandling.All,
        });

        public static Metadata FromJson(string data) => JsonConvert.DeserializeObject<Metadata>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterGroup
    {
        [JsonProperty("Name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        [JsonProperty("ParameterGroupId", Required = Required.Always)]
        public int ParameterGroupId { get; }

        [JsonProperty("ParameterIds", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<int> ParameterIds { get; }

        [JsonConstructor]
        public ParameterGroup(string name, int parameterGroupId, ObservableCollection<int> parameterIds)
        {
            this.Name = name;
            this.ParameterGroupId = parameterGroupId;
            this.ParameterIds = parameterIds;
        }

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All, });

        public static ParameterGroup FromJson(string data) => JsonConvert.DeserializeObject<ParameterGroup>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Parameters
    {
        [JsonProperty("StartupParameterSize", Required = Required.Always)]
        public int StartupParameterSize { get; }

        [JsonProperty("ParameterList", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<Parameter> ParameterList { get; }

        [JsonConstructor]
        public Parameters(ObservableCollection<Parameter> parameterList, int startupParameterSize)
        {
            this.StartupParameterSize = startupParameterSize;
            this.ParameterList = parameterList;
        }

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings
        {
            PreserveReferencesHandling = PreserveReferencesHandling.All
        });

        public static Parameters FromJson(string data) => JsonConvert.DeserializeObject<Parameters>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Profiles
    {
        [JsonProperty("SupportedProfiles", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ProfilesList SupportedProfiles { get; }

        [JsonConstructor]
        public Profiles(ProfilesList supportedProfiles)
        {
            this.SupportedProfiles = supportedProfiles;
        }

        public static Profiles FromJson(string data) => JsonConvert.DeserializeObject<Profiles>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });

        public string ToJson() => JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
    }
}
