#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DeviceIdentification
    {
        [Newtonsoft.Json.JsonConstructor]
        public DeviceIdentification(ParameterReference apAsicHardwareVersion, ParameterReference fieldbusSerialNumber, ParameterReference firmwareVersion, ParameterReference hardwareVersion, ParameterReference libApVersion, ushort productCategory, string productFamily, ParameterReference productKey, int vendorId)
        {
            ProductFamily = productFamily;
            ProductCategory = productCategory;
            VendorId = vendorId;
            FirmwareVersion = firmwareVersion;
            LibApVersion = libApVersion;
            ApAsicHardwareVersion = apAsicHardwareVersion;
            FieldbusSerialNumber = fieldbusSerialNumber;
            ProductKey = productKey;
            HardwareVersion = hardwareVersion;
        }
        
        [Newtonsoft.Json.JsonProperty("ProductFamily", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ProductFamily { get; }
        
        [Newtonsoft.Json.JsonProperty("ProductCategory", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort ProductCategory { get; }
        
        [Newtonsoft.Json.JsonProperty("VendorId", Required = Newtonsoft.Json.Required.Always)]
        public int VendorId { get; }
        
        [Newtonsoft.Json.JsonProperty("FirmwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference FirmwareVersion { get; }
        
        [Newtonsoft.Json.JsonProperty("LibApVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference LibApVersion { get; }
        
        [Newtonsoft.Json.JsonProperty("ApAsicHardwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference ApAsicHardwareVersion { get; }
        
        [Newtonsoft.Json.JsonProperty("FieldbusSerialNumber", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference FieldbusSerialNumber { get; }
        
        [Newtonsoft.Json.JsonProperty("ProductKey", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference ProductKey { get; }
        
        [Newtonsoft.Json.JsonProperty("HardwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference HardwareVersion { get; }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static DeviceIdentification FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceIdentification>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
