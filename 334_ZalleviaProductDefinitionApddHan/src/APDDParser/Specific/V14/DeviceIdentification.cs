using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DeviceIdentification 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public DeviceIdentification(ParameterReference apAsicHardwareVersion, ParameterReference fieldbusSerialNumber, ParameterReference firmwareVersion, ParameterReference hardwareVersion, ParameterReference libApVersion, string productFamily, ParameterReference productKey, int vendorId)
        {
            ProductFamily = productFamily;
            VendorId = vendorId;
            FirmwareVersion = firmwareVersion;
            LibApVersion = libApVersion;
            ApAsicHardwareVersion = apAsicHardwareVersion;
            FieldbusSerialNumber = fieldbusSerialNumber;
            ProductKey = productKey;
            HardwareVersion = hardwareVersion;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ProductFamily", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ProductFamily { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("VendorId", Required = Newtonsoft.Json.Required.Always)]
        public int VendorId { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("FirmwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference FirmwareVersion { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("LibApVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference LibApVersion { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ApAsicHardwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference ApAsicHardwareVersion { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("FieldbusSerialNumber", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference FieldbusSerialNumber { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ProductKey", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference ProductKey { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("HardwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference HardwareVersion { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static DeviceIdentification FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceIdentification>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
