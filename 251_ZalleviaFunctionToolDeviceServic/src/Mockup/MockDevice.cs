/*
 * Mock device model read from JSON with Json.NET and exposed through IMockDevice, with explicit
 * IDevice members that turn its dictionaries into key-value arrays and its connection entries into
 * ConnectionString objects. MockDeviceProperties and MockDeviceFunction hold the plain JSON shapes
 * of connection strings and functions.
 */
using Zallevia.Connection.Contract.Device;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    public class MockDevice : IMockDevice
    {
        public Guid Id { get; set; }

        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            return DeviceFunctions ?? new IDeviceFunction[0];
        }

        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            // Returns the first function of the requested type, or the default value when none
            // matches.
            return (TFunction)(DeviceFunctions.FirstOrDefault(t => t is TFunction));
        }

        public string Name { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// The deserializer cannot create an interface array, so it is read as
        /// MockDeviceFunction[].
        /// </summary>
        [JsonConverter(typeof(ConcreteTypeConverter<MockDeviceFunction[]>))]
        public IDeviceFunction[] DeviceFunctions { get; set; }

        public Dictionary<string, string> AdditionalInformation { get; set; }

        [JsonIgnore] KeyValuePair<string, string>[] IDevice.AdditionalInformation => AdditionalInformation?.ToArray();

        /// <summary>
        /// Builds new ConnectionString objects on each access; a null list yields null.
        /// </summary>
        [JsonIgnore] ConnectionString[] IDevice.ConnectionStrings => ConnectionStrings?.Select(m => new ConnectionString(m.Name, m.Type, m.Value, m.Parameters.ToArray())).ToArray();
        public MockDeviceProperties[] ConnectionStrings { get; set; }

        public MockDevice[] MockSubScanDevices { get; set; }
    }

    public class MockDeviceProperties
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
    }

    public class MockDeviceFunction : IDeviceFunction
    {
        public string Name { get; set; }
        public event EventHandler CanExecuteChanged;

        KeyValuePair<string, string>[] IDeviceFunction.Headers
        {
            get => Headers?.ToArray();
            // Setting from pairs that repeat a key throws, since ToDictionary rejects duplicates.
            set => Headers = value?.ToDictionary(p => p.Key, p => p.Value);
        }

        public bool CanExecute { get; set; }
        public Dictionary<string, string> Headers { get; set; }
    }
}
