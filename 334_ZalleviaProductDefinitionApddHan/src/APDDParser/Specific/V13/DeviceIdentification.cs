namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The DeviceIdentification is used to describe a device.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DeviceIdentification 
    {
        /// <summary>Initializes a new instance of the <see cref="DeviceIdentification" /> class.</summary>
        /// <param name="apAsicHardwareVersion">The ApAsicHardwareVersion.</param>
        /// <param name="fieldbusSerialNumber">The FieldbusSerialNumber.</param>
        /// <param name="firmwareVersion">The FirmwareVersion.</param>
        /// <param name="hardwareVersion">The HardwareVersion.</param>
        /// <param name="libApVersion">The LibApVersion.</param>
        /// <param name="productFamily">The <see cref="T:System.String" />. The ProductFamily is a string that describe the product family: Is written to parameter 3, subindex 2 in fieldbus IO group.</param>
        /// <param name="productKey">The ProductKey.</param>
        /// <param name="vendorId">The VendorId. It a general identification for a company.</param>

        [JsonConstructor]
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

        /// <summary>Gets the ProductFamily. The ProductFamily is a string that describe the product family: Is written to parameter 3, subindex 2 in fieldbus IO group. E.g. “CMMT-ST 4QEI-AB-LK” or “CMMT-AS-C10-11A-P1-AB-AB”.</summary>
        [Newtonsoft.Json.JsonProperty("ProductFamily", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ProductFamily {  get;  }

        /// <summary>Gets the VendorId. It a general identification for a company.</summary>
        [Newtonsoft.Json.JsonProperty("VendorId", Required = Newtonsoft.Json.Required.Always)]
        public int VendorId {  get;  }

        /// <summary>Gets the FirmwareVersion.</summary>
        [Newtonsoft.Json.JsonProperty("FirmwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference FirmwareVersion {  get;  }

        /// <summary>Gets the LibApVersion.</summary>
        [Newtonsoft.Json.JsonProperty("LibApVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference LibApVersion {  get;  }

        /// <summary>Gets the ApAsicHardwareVersion.</summary>
        [Newtonsoft.Json.JsonProperty("ApAsicHardwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference ApAsicHardwareVersion {  get;  }

        /// <summary>Gets the FieldbusSerialNumber.</summary>
        [Newtonsoft.Json.JsonProperty("FieldbusSerialNumber", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference FieldbusSerialNumber {  get; }

        /// <summary>Gets the ProductKey.</summary>
        [Newtonsoft.Json.JsonProperty("ProductKey", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference ProductKey {  get; }

        /// <summary>Gets the HardwareVersion.</summary>
        [Newtonsoft.Json.JsonProperty("HardwareVersion", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference HardwareVersion {  get; }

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
