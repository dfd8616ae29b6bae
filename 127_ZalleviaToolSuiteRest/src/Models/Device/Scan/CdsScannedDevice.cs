using System.Collections.Generic;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Models.Device.Scan
{
    /// <summary>
    /// Scanned device class used for Rest
    /// </summary>
    public class CdsScannedDevice
    {
        /// <summary>
        /// The device name
        /// </summary>
        [JsonProperty]
        string DeviceName { get; set; }

        /// <summary>
        /// the device type name
        /// </summary>
        [JsonProperty]
        string DeviceTypeName { get; set; }

        /// <summary>
        /// the device ID
        /// </summary>
        [JsonProperty]
        string DeviceID { get; set; }

        /// <summary>
        /// the device type
        /// </summary>
        [JsonProperty]
        int DeviceType { get; set; }

        /// <summary>
        /// the module type
        /// </summary>
        [JsonProperty]
        uint ModuleType { get; set; }

        /// <summary>
        /// The converter type
        /// </summary>
        [JsonProperty]
        string ConverterType { get; set; }

        /// <summary>
        /// The device error
        /// </summary>
        [JsonProperty]
        bool DeviceError { get; set; }

        /// <summary>
        /// the slotnumber
        /// </summary>
        [JsonProperty]
        int Slotnumber { get; set; }

        /// <summary>
        /// The explicitconnector ID
        /// </summary>
        [JsonProperty]
        int ExplicitConnectorID { get; set; }

        /// <summary>
        /// The vendors ID
        /// </summary>
        [JsonProperty]
        int VendorId { get; set; }

        /// <summary>
        /// The product ID
        /// </summary>
        [JsonProperty]
        int ProductID { get; set; }

        /// <summary>
        /// The revision
        /// </summary>
        [JsonProperty]
        int Revision { get; set; }

        /// <summary>
        /// The index id
        /// </summary>
        [JsonProperty]
        int Index { get; set; }

        /// <summary>
        /// The device description object
        /// </summary>
        [JsonProperty]
        CdsDeviceDescription DevDesc { get; set; }

        /// <summary>
        /// a list of all device descriptions
        /// </summary>
        [JsonProperty]
        IEnumerable<CdsDeviceDescription> DeviceDescriptions { get; set; }

        /// <summary>
        /// The device identification object
        /// </summary>
        [JsonProperty]
        DeviceIdentification DevIdentification { get; set; }

        /// <summary>
        /// a list of additional parameters of the device
        /// </summary>
        [JsonProperty]
        IEnumerable<AdditionalParameter> AdditionalParams { get; set; }

        /// <summary>
        /// a list of all submodules
        /// </summary>
        [JsonProperty]
        IEnumerable<CdsScannedDevice> SubDevices { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsScannedDevice"/> class.
        /// </summary>
        /// <param name="scannedDevice">ICds scanned deivce</param>
        public CdsScannedDevice(ICdsScannedDevice scannedDevice)
        {
            // Every property is private, so only the [JsonProperty] attributes get these values
            // into the REST JSON. Renaming a property changes the JSON field name.
            DeviceName = scannedDevice.DeviceName;
            DeviceTypeName = scannedDevice.DeviceTypeName;
            DeviceID = scannedDevice.DeviceID;
            DeviceType = scannedDevice.DeviceType;
            ModuleType = scannedDevice.ModuleType;
            ConverterType = scannedDevice.ConverterType;
            DeviceError = scannedDevice.DeviceError;
            Slotnumber = scannedDevice.Slotnumber;
            ExplicitConnectorID = scannedDevice.ExplicitConnectorID;
            VendorId = scannedDevice.VendorId;
            ProductID = scannedDevice.ProductID;
            Revision = scannedDevice.Revision;
            Index = scannedDevice.Index;
            // A missing description becomes an empty CdsDeviceDescription, so DevDesc is never
            // null in the response.
            if (scannedDevice.DevDesc != null)
            {
                DevDesc = new CdsDeviceDescription(scannedDevice.DevDesc);
            }
            else
            {
                DevDesc = new CdsDeviceDescription();
            }

            // Select is lazy. The wrappers are built when the sequence is enumerated, normally
            // during serialization, and rebuilt on each further enumeration.
            DeviceDescriptions = scannedDevice.DeviceDescriptions.Select(dd => new CdsDeviceDescription(dd));
            DevIdentification = new DeviceIdentification(scannedDevice.DevIdentification);
            AdditionalParams = scannedDevice.AdditionalParams.Select(ap => new AdditionalParameter(ap));
            // Recursion follows the sub-device tree, so serializing a device also converts all of
            // its nested sub-devices.
            SubDevices = scannedDevice.SubDevices.Select(sd => new CdsScannedDevice(sd));

        }
    }

    /// <summary>
    /// Device Identification class used for Rest
    /// </summary>
    public class DeviceIdentification
    {
        /// <summary>
        /// The Type of the device
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// the ID of the Device
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The Version of the device
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceIdentification"/> class.
        /// </summary>
        /// <param name="deviceIdentification">CDS device identification</param>
        public DeviceIdentification(CoDeSys.Contract.DeviceIdentification deviceIdentification)
        {
            // Copies the three identification fields. The contract object must not be null.
            Type = deviceIdentification.Type;
            Id = deviceIdentification.Id;
            Version = deviceIdentification.Version;
        }
    }
}
