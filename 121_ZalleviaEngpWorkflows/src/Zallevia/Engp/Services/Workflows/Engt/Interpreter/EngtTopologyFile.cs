#pragma warning disable 1591

namespace Zallevia.Engp.Services.Workflows.Engt.Interpreter
{
    using System = global::System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    internal class EngtTopologyFile_v1 
    {
        [Newtonsoft.Json.JsonConstructor]
        public EngtTopologyFile_v1(Description description, DownstreamInterfaces downstreamInterfaces, DeviceInfo engtGateway, UpstreamInterfaces upstreamInterfaces)
        {
            Description = description;
            EngtGateway = engtGateway;
            UpstreamInterfaces = upstreamInterfaces;
            DownstreamInterfaces = downstreamInterfaces;
        }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Description Description { get; }

        [Newtonsoft.Json.JsonProperty("EngtGateway", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public DeviceInfo EngtGateway { get; }

        [Newtonsoft.Json.JsonProperty("UpstreamInterfaces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UpstreamInterfaces UpstreamInterfaces { get; }

        [Newtonsoft.Json.JsonProperty("DownstreamInterfaces", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public DownstreamInterfaces DownstreamInterfaces { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtTopologyFile_v1 FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtTopologyFile_v1>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class Description 
    {
        [Newtonsoft.Json.JsonConstructor]
        public Description(int fileVersion, string fileVersionDate, string generatedBy, int schemaVersion)
        {
            GeneratedBy = generatedBy;
            SchemaVersion = schemaVersion;
            FileVersion = fileVersion;
            FileVersionDate = fileVersionDate;
        }

        [Newtonsoft.Json.JsonProperty("GeneratedBy", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string GeneratedBy { get; }

        [Newtonsoft.Json.JsonProperty("SchemaVersion", Required = Newtonsoft.Json.Required.Always)]
        public int SchemaVersion { get; }

        [Newtonsoft.Json.JsonProperty("FileVersion", Required = Newtonsoft.Json.Required.Always)]
        public int FileVersion { get; }
        
        [Newtonsoft.Json.JsonProperty("FileVersionDate", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^[1-2]{1}[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1} ([0-1]{1}[0-9]{1}|2[0-3]{1}):[0-5]{1}[0-9]{1}:[0-5]{1}[0-9]{1}$")]
        public string FileVersionDate { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static Description FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Description>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DownstreamInterfaces 
    {
        [Newtonsoft.Json.JsonConstructor]
        public DownstreamInterfaces(ObservableCollection<DownstreamInterface> interfaceList)
        {
            InterfaceList = interfaceList;
        }

        [Newtonsoft.Json.JsonProperty("InterfaceList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<DownstreamInterface> InterfaceList { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static DownstreamInterfaces FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DownstreamInterfaces>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DeviceInfo 
    {
        [Newtonsoft.Json.JsonConstructor]
        public DeviceInfo(int bufferSize, string engpVersion, EngtVersion engtVersion, uint zalleviaPartNumberDevice, string zalleviaProductKey, bool isEngtGateway, string orderCode)
        {
            EngtVersion = engtVersion;
            EngpVersion = engpVersion;
            BufferSize = bufferSize;
            IsEngtGateway = isEngtGateway;
            OrderCode = orderCode;
            ZalleviaPartNumberDevice = zalleviaPartNumberDevice;
            ZalleviaProductKey = zalleviaProductKey;
        }

        [Newtonsoft.Json.JsonProperty("EngtVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public EngtVersion EngtVersion { get; }

        [Newtonsoft.Json.JsonProperty("EngpVersion", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(8, MinimumLength = 1)]
        public string EngpVersion { get; }

        [Newtonsoft.Json.JsonProperty("BufferSize", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int BufferSize { get; }

        [Newtonsoft.Json.JsonProperty("IsEngtGateway", Required = Newtonsoft.Json.Required.Always)]
        public bool IsEngtGateway { get; }

        [Newtonsoft.Json.JsonProperty("OrderCode", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string OrderCode { get; }

        [Newtonsoft.Json.JsonProperty("ZalleviaPartNumberDevice", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 4294967295)]
        public uint ZalleviaPartNumberDevice { get; }

        [Newtonsoft.Json.JsonProperty("ZalleviaProductKey", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(11, MinimumLength = 11)]
        public string ZalleviaProductKey { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static DeviceInfo FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceInfo>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpstreamInterfaces 
    {
        [Newtonsoft.Json.JsonConstructor]
        public UpstreamInterfaces(ObservableCollection<UpstreamInterface> interfaceList)
        {
            InterfaceList = interfaceList;
        }

        [Newtonsoft.Json.JsonProperty("InterfaceList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<UpstreamInterface> InterfaceList { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpstreamInterfaces FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpstreamInterfaces>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DownstreamInterface 
    {
        [Newtonsoft.Json.JsonConstructor]
        public DownstreamInterface(EngtDevices engtDevices, Interface @interface)
        {
            Interface = @interface;
            EngtDevices = engtDevices;
        }

        [Newtonsoft.Json.JsonProperty("Interface", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Interface Interface { get; }

        [Newtonsoft.Json.JsonProperty("EngtDevices", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public EngtDevices EngtDevices { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static DownstreamInterface FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DownstreamInterface>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class EngtVersion 
    {
        [Newtonsoft.Json.JsonConstructor]
        public EngtVersion(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }

        [Newtonsoft.Json.JsonProperty("Major", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int Major { get; }

        [Newtonsoft.Json.JsonProperty("Minor", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int Minor { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtVersion FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtVersion>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpstreamInterface 
    {
        [Newtonsoft.Json.JsonConstructor]
        public UpstreamInterface(Interface @interface)
        {
            Interface = @interface;
        }

        [Newtonsoft.Json.JsonProperty("Interface", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Interface Interface { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpstreamInterface FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpstreamInterface>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class EngtDevices 
    {
        [Newtonsoft.Json.JsonConstructor]
        public EngtDevices(ObservableCollection<EngtDevice> engtDeviceList)
        {
            EngtDeviceList = engtDeviceList;
        }

        [Newtonsoft.Json.JsonProperty("EngtDeviceList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<EngtDevice> EngtDeviceList { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtDevices FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtDevices>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class Interface 
    {
        [Newtonsoft.Json.JsonConstructor]
        public Interface(AddressMap engtGatewayAddressMap, int interfaceId, string techType)
        {
            InterfaceId = interfaceId;
            TechType = techType;
            EngtGatewayAddressMap = engtGatewayAddressMap;
        }

        [Newtonsoft.Json.JsonProperty("InterfaceId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int InterfaceId { get; }

        [Newtonsoft.Json.JsonProperty("TechType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string TechType { get; }

        [Newtonsoft.Json.JsonProperty("EngtGatewayAddressMap", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public AddressMap EngtGatewayAddressMap { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static Interface FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Interface>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class EngtDevice 
    {
        [Newtonsoft.Json.JsonConstructor]
        public EngtDevice(AddressMap addresses, DeviceInfo device)
        {
            Addresses = addresses;
            Device = device;
        }

        [Newtonsoft.Json.JsonProperty("Addresses", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public AddressMap Addresses { get; }

        [Newtonsoft.Json.JsonProperty("Device", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public DeviceInfo Device { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtDevice FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtDevice>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class AddressMap 
    {
        [Newtonsoft.Json.JsonConstructor]
        public AddressMap(int logicAddress, string techAddress)
        {
            LogicAddress = logicAddress;
            TechAddress = techAddress;
        }

        [Newtonsoft.Json.JsonProperty("LogicAddress", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int LogicAddress { get; }

        [Newtonsoft.Json.JsonProperty("TechAddress", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string TechAddress { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static AddressMap FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AddressMap>(data);
        }
    }
}
#pragma warning restore 1591
