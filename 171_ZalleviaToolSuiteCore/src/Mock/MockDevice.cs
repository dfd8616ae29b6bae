using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.Mock
{
    /// <summary>
    /// This class is used for testing to create IDevice objects from JSON test files.
    /// </summary>
    public class MockDevice : IMockDevice, IDevice
    {
        /// <summary>
        /// Starts as an empty list so a device without sub-devices in the JSON gives an empty scan
        /// instead of null.
        /// </summary>
        public IEnumerable<MockCdsScannedDevice> SubDevices { get; set; } = new List<MockCdsScannedDevice>();

        /// <summary>
        /// Gets a fake GUID string for this device
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The interface array cannot be deserialized directly, so the converter reads it as
        /// MockDeviceFunction[].
        /// </summary>
        [JsonConverter(typeof(ConcreteTypeConverter<MockDeviceFunction[]>))]
        public IDeviceFunction[] DeviceFunctions { get; set; }

        /// <summary>
        /// Returns all possible device functions.
        /// </summary>
        /// <returns>
        /// An array containing all device functions.
        /// </returns>
        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            // A missing DeviceFunctions list is reported as an empty array, never null.
            return DeviceFunctions ?? new IDeviceFunction[] { };
        }

        /// <summary>
        /// Returns the first device function that implements the specified type.
        /// </summary>
        /// <typeparam name="TFunction">
        /// The desired device function.
        /// </typeparam>
        /// <returns></returns>
        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            // Returns the first function of the requested type, or default (null for reference
            // types) if none matches.
            return (TFunction)GetAllDeviceFunctions().FirstOrDefault(t => t is TFunction);
        }

        /// <summary>
        /// The name of this device.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The type of this device.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The additional information of this device.
        /// </summary>
        public Dictionary<string, string> AdditionalInformation { get; set; }

        /// <inheritdoc/>
        [JsonIgnore]
        KeyValuePair<string, string>[] IDevice.AdditionalInformation => AdditionalInformation?.ToArray();

        /// <summary>
        /// The single connection string refer to <see cref="IDevice.ConnectionStrings"/>
        /// </summary>
        [JsonIgnore]
        Zallevia.Connection.Contract.Device.ConnectionString[] IDevice.ConnectionStrings
        {
            get
            {
                // A null ConnectionStrings gives null; an entry whose Parameters is null throws.
                return ConnectionStrings?.Select(
                    m =>
                        new Zallevia.Connection.Contract.Device.ConnectionString(
                            m.Name,
                            m.Type,
                            m.Value,
                            m.Parameters.ToArray())).ToArray();
            }
        }

        /// <summary>
        /// The properties representing the list of connection strings
        /// </summary>
        public MockDeviceProperties[] ConnectionStrings { get; set; }

        public MockDevice[] MockSubScanDevices { get; set; }
    }

    /// <summary>
    /// A class representing device properties
    /// </summary>
    public class MockDeviceProperties
    {
        /// <summary>
        /// The name of the property
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The type of the property
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The value of the property
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The parameters of the property
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; }
    }

    /// <summary>
    /// Mocks device functions that are optionally available for devices.
    /// </summary>
    public class MockDeviceFunction : IDeviceFunction
    {
        /// <summary>
        /// The name of this device function
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Raised when <see cref="CanExecute"/> changes.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <inheritdoc/>
        KeyValuePair<string, string>[] IDeviceFunction.Headers
        {
            get { return Headers?.ToArray(); }
            // The setter turns the array into a dictionary, so duplicate keys throw
            // ArgumentException.
            set { Headers = value?.ToDictionary(p => p.Key, p => p.Value); }
        }

        public bool CanExecute { get; set; }

        public Dictionary<string, string> Headers { get; set; }
    }
}
