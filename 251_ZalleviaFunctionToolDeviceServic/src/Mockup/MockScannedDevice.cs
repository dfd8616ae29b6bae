/*
 * Builds a scanned device from a mock device description. It copies the identity, type, additional
 * information and connection strings, and recursively wraps any sub-scan children. Each recognised
 * function name becomes a matching mock function object that receives this device, so the
 * functions can reach its children and settings. The functions are kept in a dictionary keyed by
 * contract interface, and GetDeviceFunction and GetAllDeviceFunctions both read from it. The
 * device also acts as its own topology device.
 */
namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Resources;

    using Zallevia.Common.Contract;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;
    using Zallevia.DeviceServices;
    using Zallevia.ToolSuite.SDK;

    using Newtonsoft.Json;

    /// <inheritdoc />
    public class MockScannedDevice : ServiceBase, IDevice2, IDeviceType, ITopologyDevice
    {
        /// <summary>
        /// Holds at most one function per interface. Dictionary.Add throws if the description lists
        /// two functions that map to the same interface.
        /// </summary>
        private Dictionary<Type, IDeviceFunction> _functions = new Dictionary<Type, IDeviceFunction>();

        /// <inheritdoc />
        public ConcurrencyCounter Concurrencies { get; } = new ConcurrencyCounter();

        /// <inheritdoc />
        public MockScannedDevice(IMockDevice device)
        {
            this.ComponentId = device.Id;
            // Sub-scan children are built by this same constructor, so nested descriptions produce
            // a tree. A null list stays null rather than becoming empty.
            this.MockSubScanDevices = device.MockSubScanDevices?.Select(m => new MockScannedDevice(m)).ToList();
            // Only the display name gets the MOCK_ prefix; ComponentId comes unchanged from the
            // description.
            this.Name = $"MOCK_{device.Name}";
            this.Type = device.Type;
            this.AdditionalInformation = device.AdditionalInformation.ToArray();
            this.ConnectionStrings = device.ConnectionStrings.Select(
                                               c => new ConnectionString(
                                                        c.Name,
                                                        c.Type,
                                                        c.Value,
                                                        c.Parameters.Safe().ToArray()))
                                           .ToArray();

            // An enrich-data-source function is always added, with an empty header set, whatever
            // the description lists.
            this._functions.Add(typeof(IEnrichDataSource), new MockEnrichDataSourceFunction(
                                                               new MockDeviceFunction()
                                                               {
                                                                   CanExecute = true,
                                                                   Headers = new Dictionary<string, string>(),
                                                                   Name = "MockEnrichDataSourceFunction"
                                                               },
                                                               this));
            foreach (var function in device.GetAllDeviceFunctions())
            {
                // Names are matched exactly. A function with any other name is skipped, so it is
                // absent from both GetAllDeviceFunctions and GetDeviceFunction.
                switch (function.Name)
                {
                    case MockRebootFunction.FunctionName:
                        var rebootDeviceFunction = new MockRebootFunction(function, this);
                        this._functions.Add(typeof(IRebootDevice), rebootDeviceFunction);
                        break;
                    case MockIdentifyFunction.FunctionName:
                        var identifyDeviceFunction = new MockIdentifyFunction(function, this);
                        this._functions.Add(typeof(ISayHelloDevice), identifyDeviceFunction);
                        break;
                    case "Network Settings":
                        var changeCommSettingsFunction = new MockChangeCommunicationSettingsFunction(function, this);
                        this._functions.Add(typeof(IChangeCommunicationSettings), changeCommSettingsFunction);
                        break;
                    case MockFirmwareUpdateFunction.FunctionName:
                        var updateFirmwareFunction = new MockFirmwareUpdateFunction(function, this);
                        // Stored only under IFirmwareUpdate. GetDeviceFunction for one of the
                        // newer firmware interfaces therefore returns default, even though the
                        // object implements them.
                        this._functions.Add(typeof(IFirmwareUpdate), updateFirmwareFunction);
                        break;
                    case "Install App":
                        var installAppFunction = new MockAppInstallFunction(function, this);
                        this._functions.Add(typeof(IAppInstall), installAppFunction);
                        break;
                    case MockTopologyFunction.FunctionName:
                        var topologyFunction = new MockTopologyFunction(function, this);
                        this._functions.Add(typeof(ITopologyFunction), topologyFunction);
                        break;
                    case MockSubScanFunction.FunctionName:
                        var subScanFunction = new MockSubScanFunction(function, this);
                        this._functions.Add(typeof(ISubDeviceScan), subScanFunction);
                        break;
                    case "Firmware Topology Update":
                        var mockFirmwareTopologyUpdateFunction = new MockFirmwareTopologyUpdateFunction(function, this);
                        this._functions.Add(typeof(IFirmwareTopologyUpdate), mockFirmwareTopologyUpdateFunction);
                        break;
                }
            }
        }

        /// <inheritdoc />
        public string Name { get; }

        /// <inheritdoc />
        public string Type { get; }

        /// <inheritdoc />
        public KeyValuePair<string, string>[] AdditionalInformation { get; }

        /// <inheritdoc />
        public ConnectionString[] ConnectionStrings { get; }

        /// <inheritdoc />
        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded;

        /// <inheritdoc />
        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved;

        /// <inheritdoc />
        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            return this._functions.Values.ToArray();
        }

        /// <inheritdoc />
        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            // Lookup is by exact type. Any type not used as a key, including the other interfaces
            // an entry implements, returns default.
            if (!this._functions.ContainsKey(typeof(TFunction)))
            {
                return default;
            }

            // The cast succeeds because each entry is stored under an interface that its object
            // implements.
            return (TFunction)this._functions[typeof(TFunction)];
        }

        public List<MockScannedDevice> MockSubScanDevices { get; }

        /// <inheritdoc />
        public Guid ComponentId { get; }

        /// <inheritdoc />
        public IDevice Device
        {
            // The device is its own topology device.
            get { return this; }
        }
    }
}
