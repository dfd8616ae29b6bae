using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DeviceIdentification 
    {
        [JsonConstructor]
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
        
        [JsonProperty("ProductFamily", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string ProductFamily { get;}
        
        [JsonProperty("ProductCategory", Required = Required.Always)]
        [Range(0, 65535)]
        public ushort ProductCategory { get;}
        
        [JsonProperty("VendorId", Required = Required.Always)]
        public int VendorId { get;}
        
        [JsonProperty("FirmwareVersion", Required = Required.Always)]
        [Required]
        public ParameterReference FirmwareVersion { get;}
        
        [JsonProperty("LibApVersion", Required = Required.Always)]
        [Required]
        public ParameterReference LibApVersion { get;}
        
        [JsonProperty("ApAsicHardwareVersion", Required = Required.Always)]
        [Required]
        public ParameterReference ApAsicHardwareVersion { get;}
        
        [JsonProperty("FieldbusSerialNumber", Required = Required.Always)]
        [Required]
        public ParameterReference FieldbusSerialNumber { get;}
        
        [JsonProperty("ProductKey", Required = Required.Always)]
        [Required]
        public ParameterReference ProductKey { get;}
        
        [JsonProperty("HardwareVersion", Required = Required.Always)]
        [Required]
        public ParameterReference HardwareVersion { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static DeviceIdentification FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<DeviceIdentification>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
