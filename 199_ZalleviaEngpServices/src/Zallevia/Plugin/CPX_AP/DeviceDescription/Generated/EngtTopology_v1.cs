namespace Zallevia.Plugin.CPX_AP.DeviceDescription.Generated {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class EngtTopologyFile_v1 {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public EngtTopologyFile_v1(Description description, DownstreamInterfaces downstreamInterfaces, DeviceInfo engtGateway, UpstreamInterfaces upstreamInterfaces) {
            this.Description = description;
            this.EngtGateway = engtGateway;
            this.UpstreamInterfaces = upstreamInterfaces;
            this.DownstreamInterfaces = downstreamInterfaces;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Description Description { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EngtGateway", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DeviceInfo EngtGateway { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("UpstreamInterfaces", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public UpstreamInterfaces UpstreamInterfaces { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DownstreamInterfaces", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DownstreamInterfaces DownstreamInterfaces { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtTopologyFile_v1 FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtTopologyFile_v1>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class Description {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Description(int fileVersion, string fileVersionDate, string generatedBy, int schemaVersion) {
            this.GeneratedBy = generatedBy;
            this.SchemaVersion = schemaVersion;
            this.FileVersion = fileVersion;
            this.FileVersionDate = fileVersionDate;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("GeneratedBy", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string GeneratedBy { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("SchemaVersion", Required=Newtonsoft.Json.Required.Always)]
        public int SchemaVersion { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FileVersion", Required=Newtonsoft.Json.Required.Always)]
        public int FileVersion { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FileVersionDate", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^[1-2]{1}[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1} ([0-1]{1}[0-9]{1}|2[0-3]{1}):[0-5]{1}[0-9]{1}:[0-" +
            "5]{1}[0-9]{1}$")]
        public string FileVersionDate { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static Description FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Description>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DownstreamInterfaces {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public DownstreamInterfaces(ObservableCollection<DownstreamInterface> interfaceList) {
            this.InterfaceList = interfaceList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("InterfaceList", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<DownstreamInterface> InterfaceList { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static DownstreamInterfaces FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DownstreamInterfaces>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DeviceInfo {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public DeviceInfo(int bufferSize, string engpVersion, EngtVersion engtVersion, uint zalleviaPartNumberDevice, string zalleviaProductKey, bool isEngtGateway, string orderCode) {
            this.EngtVersion = engtVersion;
            this.EngpVersion = engpVersion;
            this.BufferSize = bufferSize;
            this.IsEngtGateway = isEngtGateway;
            this.OrderCode = orderCode;
            this.ZalleviaPartNumberDevice = zalleviaPartNumberDevice;
            this.ZalleviaProductKey = zalleviaProductKey;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EngtVersion", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public EngtVersion EngtVersion { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EngpVersion", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(8, MinimumLength=1)]
        public string EngpVersion { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("BufferSize", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int BufferSize { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("IsEngtGateway", Required=Newtonsoft.Json.Required.Always)]
        public bool IsEngtGateway { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("OrderCode", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string OrderCode { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ZalleviaPartNumberDevice", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0D, 4294967295D)]
        public uint ZalleviaPartNumberDevice { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ZalleviaProductKey", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(11, MinimumLength=11)]
        public string ZalleviaProductKey { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static DeviceInfo FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceInfo>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpstreamInterfaces {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public UpstreamInterfaces(ObservableCollection<UpstreamInterface> interfaceList) {
            this.InterfaceList = interfaceList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("InterfaceList", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<UpstreamInterface> InterfaceList { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpstreamInterfaces FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpstreamInterfaces>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DownstreamInterface {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public DownstreamInterface(EngtDevices engtDevices, Interface @interface) {
            this.Interface = @interface;
            this.EngtDevices = engtDevices;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Interface", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Interface Interface { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EngtDevices", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public EngtDevices EngtDevices { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static DownstreamInterface FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DownstreamInterface>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class EngtVersion {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public EngtVersion(int major, int minor) {
            this.Major = major;
            this.Minor = minor;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Major", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int Major { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Minor", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int Minor { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtVersion FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtVersion>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpstreamInterface {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public UpstreamInterface(Interface @interface) {
            this.Interface = @interface;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Interface", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Interface Interface { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpstreamInterface FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpstreamInterface>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class EngtDevices {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public EngtDevices(ObservableCollection<EngtDevice> engtDeviceList) {
            this.EngtDeviceList = engtDeviceList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EngtDeviceList", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<EngtDevice> EngtDeviceList { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtDevices FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtDevices>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class Interface {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Interface(AddressMap engtGatewayAddressMap, int interfaceId, string techType) {
            this.InterfaceId = interfaceId;
            this.TechType = techType;
            this.EngtGatewayAddressMap = engtGatewayAddressMap;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("InterfaceId", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int InterfaceId { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TechType", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string TechType { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EngtGatewayAddressMap", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public AddressMap EngtGatewayAddressMap { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static Interface FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Interface>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class EngtDevice {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public EngtDevice(AddressMap addresses, DeviceInfo device) {
            this.Addresses = addresses;
            this.Device = device;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Addresses", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public AddressMap Addresses { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Device", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DeviceInfo Device { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static EngtDevice FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EngtDevice>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    public class AddressMap {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public AddressMap(int logicAddress, string techAddress) {
            this.LogicAddress = logicAddress;
            this.TechAddress = techAddress;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LogicAddress", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int LogicAddress { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TechAddress", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string TechAddress { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static AddressMap FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AddressMap>(data);
        }
    }
}
