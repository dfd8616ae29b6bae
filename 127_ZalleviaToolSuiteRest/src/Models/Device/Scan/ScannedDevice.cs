using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.Tool.Contract.Common.FirmwareRecovery;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Models.Device.Scan
{
    /// <summary>
    /// Scanned device class used for Rest responses.
    /// </summary>
    public class ScannedDevice
    {
        /// <summary>
        /// Device object from the DeviceServices.
        /// </summary>
        [JsonIgnore]
        public Zallevia.DeviceServices.Model.Device Device;

        /// <summary>
        /// Universal unique identifier of device object.
        /// </summary>
        public Guid Id { get; }

        /// <summary>
        /// Name of the device.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Type/Model of the device.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Connection strings used by device.
        /// </summary>
        public List<DeviceProperties> ConnectionStrings { get; set; }

        /// <summary>
        /// Additional information of the device.
        /// </summary>
        public Dictionary<string, string> AdditionalInformation { get; set; }

        /// <summary>
        /// List of device functions.
        /// </summary>
        public List<DeviceFunction> DeviceFunctions { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScannedDevice" /> class.
        /// </summary>
        /// <param name="device">device object from the DeviceServices</param>
        public ScannedDevice(Zallevia.DeviceServices.Model.Device device)
        {
            // A fresh Guid is made for every construction, so two wrappers of the same device get
            // different Ids.
            Id = Guid.NewGuid();
            // The source device is kept for server-side use and is excluded from JSON by
            // [JsonIgnore].
            Device = device;
            Name = device.Name;
            Type = device.Type;
            // ToList takes a snapshot, so later changes to the device's connection strings do not
            // show up here.
            ConnectionStrings = device.ConnectionStrings.Select(cs => new DeviceProperties(cs, false)).ToList();
            // Copied into a new dictionary so the response holds its own key/value set.
            AdditionalInformation = device.AdditionalInformation.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            // The functions are read once, at construction.
            DeviceFunctions = device.GetAllDeviceFunctions().Select(df => new DeviceFunction(df)).ToList();
        }
    }

    /// <summary>
    /// DeviceInformation used for UpdateingTool
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceInfo"/> class.
        /// </summary>
        /// <param name="deviceInfo"></param>
        public DeviceInfo(Zallevia.CoDeSys.Contract.DeviceInfo deviceInfo)
        {
            Name = deviceInfo.Name;
            Description = deviceInfo.Description;
            Vendor = deviceInfo.Vendor;
            OrderNumber = deviceInfo.OrderNumber;
            // ToArray copies the categories and families, so the arrays do not track the source
            // collections.
            Categories = deviceInfo.Categories.ToArray();
            Families = deviceInfo.Families.ToArray();
            Custom = deviceInfo.Custom;
        }


        /// <summary>
        /// the name of the device
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// provides the description of the device
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// provides the vendor name
        /// </summary>
        public string Vendor { get; set; }

        /// <summary>
        /// the order number
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// the categories
        /// </summary>
        public int[] Categories { get; set; }

        /// <summary>
        /// the Families of the device
        /// </summary>
        public string[] Families { get; set; }

        /// <summary>
        /// a custom property
        /// </summary>
        public string Custom { get; set; }
    }
}
