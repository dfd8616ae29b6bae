/*
 * Builds a topology of an IO-Link master and its attached devices from a sub-scan.
 * GetTopologyAsync routes each request through a synchronized task runner, which connects the
 * master's SmiSubScanFunction, runs the scan and disconnects in a finally block. CreateTopology
 * turns the scanned devices into a component graph with the master as the parent. It adds one
 * master connector per scanned IO-Link entry and, for real devices, a child component cabled to
 * that connector. The result is returned either as exported ComponentGraphData or as the Topology
 * itself, depending on the requested type.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.FunctionTool.DeviceServices.Smi;
using Zallevia.FunctionTool.DeviceServices.Topology;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices
{
	internal class SmiTopologyFunction : SmiFunction, ITopologyFunction
	{
		private readonly IDevice _iolMaster;
		private readonly SynchronizedTaskRunner _taskRunner;

		public SmiTopologyFunction(IDevice iolMaster, string gatewayAddress, string ioMasterAddress) : base(gatewayAddress, ioMasterAddress)
		{
			this.Name = "SmiTopology";
			this.CanExecute = true;
			this._iolMaster = iolMaster;
			this._taskRunner = new SynchronizedTaskRunner();
		}

		public KeyValuePair<string, string>[] Headers { get; set; }

		public bool CanExecute { get; }

		public string Name { get; }

		public event EventHandler CanExecuteChanged;

		public Task<T> GetTopologyAsync<T>()
		{
			return this._taskRunner.Run(this.InnerGetTopologyAsync<T>);
		}

		public async Task<T> InnerGetTopologyAsync<T>()
		{
			var scanFunction = this._iolMaster.GetDeviceFunction<SmiSubScanFunction>();
			if (scanFunction is null)
			{
				// Without a scan function nothing is connected, and the caller gets default, which
				// is null for reference types.
				return default;
			}

			try
			{
				await scanFunction.ConnectAsync(System.Threading.CancellationToken.None);
				var devices = await scanFunction.ScanDevicesAsync(System.Threading.CancellationToken.None);
				var topology = this.CreateTopology(devices);

				// IsAssignableFrom checks whether T can hold the value, so T = object also takes
				// this first branch and receives graph data; a T that matches neither branch falls
				// through to default after disconnecting.
				if (typeof(T).IsAssignableFrom(typeof(ComponentGraphData)))
				{
					return (T)(object)topology.GetTopology<ComponentGraphData>();
				}
				else if (typeof(T).IsAssignableFrom(typeof(ITopology)))
				{
					return (T)(object)topology;
				}
			}
			finally
			{
				await scanFunction.DisconnectAsync();
			}

			return default;
		}

		public string[] GetSupportedTopologyTypes()
		{
			return new[] { nameof(ComponentGraphData), nameof(ITopology) };
		}

		private Topology.Topology CreateTopology(IEnumerable<IDevice> devices)
		{
			var topologyDevices = new List<TopologyDevice>();

			var graph = new SimpleComponentGraph();

			var parent = new Component();
			var product = new EngineeringProduct();
			var parentMainEc = new EngineeringComponent() { Name = this._iolMaster.Name, Product = product };
			parent.MainEngineeringComponent = parentMainEc;
			parent.Name = this._iolMaster.Name;
			product.PartNumber = this._iolMaster.AdditionalInformation?.FirstOrDefault(k => k.Key == "Partnumber").Value;
			// The null-conditional operator short-circuits the whole chain, so a master without
			// connection strings stores a null ApAddress.
			var ip = this._iolMaster.ConnectionStrings?.FirstOrDefault().Parameters.Safe().FirstOrDefault(p => p.Key == "Address").Value;
			parentMainEc.ParameterSet.AddParameter("ApAddress", ip);
			graph.Components.Add(parent);

			foreach (var device in devices)
			{
				// Scan results that are not IOLinkDevice are skipped entirely.
				if (device is not IOLinkDevice dev)
				{
					continue;
				}
				// A DeviceId of "0" or "-1" gets only a master connector, with no component,
				// TopologyDevice or cable. The connector is named from the first connection string
				// value, so "2" gives "X2".
				if (dev.DeviceId == "0" || dev.DeviceId == "-1")
				{
					var dout = new Connector()
					{
						Name = "X" + device.ConnectionStrings.FirstOrDefault().Value,
						Role = ConnectorRole.Master,
						ConnectionType = new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}"),
						Constraints = new ConnectorConstraintList()
						{
							new ConnectorConstraint(ConnectorConstraintType.MaxConnections, "1"),
						},
						Actions = ConnectorActions.IsConnected,
					};
					parentMainEc.Connectors.Add(dout);
				}
				else
				{
					var comp = CreateComponent(dev);
					graph.Components.Add(comp);
					topologyDevices.Add(new TopologyDevice(comp.Id, device));
					var conn = new Connector()
					{
						Name = "X" + device.ConnectionStrings.FirstOrDefault().Value,
						Role = ConnectorRole.Master,
						ConnectionType = new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}"),
						Constraints = new ConnectorConstraintList()
						{
							new ConnectorConstraint(ConnectorConstraintType.MaxConnections, "1"),
						},
						Actions = ConnectorActions.IsConnected,
					};
					parentMainEc.Connectors.Add(conn);
					// Cables the new master connector to the child's first slave connector, which
					// is the "IN X1" connector built in CreateComponent; both sides use the same
					// connection-type value.
					var cable = new ComponentData.Connection(conn, comp.GetConnectors(ConnectorRole.Slave).FirstOrDefault());
					graph.Connections.Add(cable);
				}
			}

			// Each TopologyDevice entry pairs a child component Id with its scanned device, so
			// only real devices are listed.
			return new Topology.Topology(graph.ExportData(), topologyDevices);
		}

		private static Component CreateComponent(IOLinkDevice device)
		{
			var component = new Component();
			var product = new EngineeringProduct();
			var mainEc = new EngineeringComponent() { Name = device.Name, Product = product };
			component.MainEngineeringComponent = mainEc;
			component.Name = device.Name;

			product.PartNumber = device.AdditionalInformation?.FirstOrDefault(k => k.Key == "Partnumber").Value;
			// The ";;" fallback keeps the DeviceIdentification parameter set even when the device
			// has no such entry.
			product.ParameterSet.SetValue("DeviceIdentification", device.GetAdditionalInformationOrDefault("DeviceIdentification") ?? ";;");

			var conn = new Connector()
			{
				Name = "IN X1",
				Role = ConnectorRole.Slave,
				ConnectionType = new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}"),
				Constraints = new ConnectorConstraintList()
						{
							new ConnectorConstraint(ConnectorConstraintType.MaxConnections, "1"),
						},
				Actions = ConnectorActions.IsConnected,
			};

			mainEc.Connectors.Add(conn);

			return component;
		}
	}
}
