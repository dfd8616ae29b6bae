/*
 * Builds a mock topology for a device. The device itself and its sub-scan children each become a
 * component in a simple component graph, plus a matching TopologyDevice. The exported graph data
 * and the device list are then returned together as a Topology. Each component carries the device
 * name, a part number from its additional information, and an Address parameter from its first
 * connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.FunctionTool.DeviceServices.Topology;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    /// <inheritdoc />
    public class MockTopologyFunction : MockBaseFunction, ITopologyFunction
    {
        public const string FunctionName = "EngtApTopology";

        public MockTopologyFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            this.OnGlobalConcurrenciesChanged();
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            // Topology is available regardless of scans or transfers.
            this.CanExecute = true;
        }
        
        public Task<T> GetTopologyAsync<T>()
        {
            var tds = new List<TopologyDevice>();
            var cgraph = new Zallevia.ComponentData.SimpleComponentGraph();
            
            // mock topology should be: root device and the devices got from subscan
            var mds = new List<MockScannedDevice>();
            var mdsroot = ScannedDevice;

            // The root comes first, followed only by its direct children; grandchildren are not
            // included.
            mds.Add(mdsroot);

            mds.AddRange(ScannedDevice.MockSubScanDevices ?? new List<MockScannedDevice>());

            foreach (var mockDevice in mds)
            {
                var comp = CreateComponent(mockDevice);
                cgraph.Components.Add(comp);
                // Pairs the new component's Id with the device it was built from.
                tds.Add(new TopologyDevice(comp.Id, mockDevice));
            }

            // The result is cast through object, so T must be Topology or a type it converts to by
            // reference. Any other T throws InvalidCastException.
            return Task.FromResult((T)(object)new Zallevia.FunctionTool.DeviceServices.Topology.Topology(cgraph.ExportData(), tds));
        }

        private static Zallevia.ComponentData.Component CreateComponent(IDevice device)
        {
            var comp = new Zallevia.ComponentData.Component();
            var product = new Zallevia.ComponentData.EngineeringProduct();
            var compEng = new Zallevia.ComponentData.EngineeringComponent
                          {
                              Name = device.Name,
                              Product = product
                          };
            comp.MainEngineeringComponent = compEng;
            comp.Name = device.Name;
            // The part number comes from the Partnumber entry, matched ignoring case, and is null
            // if that entry is absent.
            product.PartNumber = device.AdditionalInformation?.FirstOrDefault(k => k.Key.Equals("Partnumber", StringComparison.InvariantCultureIgnoreCase)).Value;
            var address = device.ConnectionStrings?.FirstOrDefault()
                                .Parameters.Safe()
                                .FirstOrDefault(p => p.Key.Equals("Address", StringComparison.InvariantCultureIgnoreCase)).Value;
            // The Address parameter is added even when no matching connection parameter exists; in
            // that case its value is null.
            compEng.ParameterSet.AddParameter("Address", address);
            return comp;
        }

        /// <summary>
        /// Only the ITopology type name is offered.
        /// </summary>
        public string[] GetSupportedTopologyTypes() => new[]
                                                       {
                                                           "ITopology"
                                                       };
    }
}
