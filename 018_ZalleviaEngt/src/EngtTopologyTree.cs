/*
 * Models the devices reachable through one network endpoint as a flat map from logical address
 * paths to nodes. Each node points to its parent. EngtTopologyData starts with a root node and
 * grows through explicit add calls or through CreateMissingTopologyDevices. That method walks a
 * stored node's interfaces, descends recursively through devices flagged as gateways, and inserts
 * every discovered node whose path is not yet stored. EngtTopologyDevice derives its path from its
 * parent chain, and both classes base equality and hashing on those paths.
 */
namespace Zallevia.Engt
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using Zallevia.Engt.Contract;
    using Zallevia.Engt.Contract.EngtTopology;
    using Zallevia.Engt.Helper;

    public class EngtTopologyData : IEquatable<EngtTopologyData>
    {
        /// <summary>
        /// Keyed by each node's full path, so devices with the same logical address under different
        /// parents are separate entries.
        /// </summary>
        private readonly Dictionary<LogicAddressPath, EngtTopologyDevice> _devices;

        public EngtTopologyData(IPEndPoint endPoint, EngtTopologyDevice root)
        {
            this.EndPoint = endPoint;
            this._devices = new Dictionary<LogicAddressPath, EngtTopologyDevice>();
            this.RootDevice = root;
            // The root is stored at once, so its path, which CreateMissingTopologyDevices uses as
            // its default start, resolves from construction on.
            this.AddTopologyDeviceIfNotExists(root);
        }

        public IPEndPoint EndPoint { get; }

        public EngtTopologyDevice RootDevice { get; }

        public ReadOnlyDictionary<LogicAddressPath, EngtTopologyDevice> Devices
        {
            get
            {
                // Wraps the live dictionary without copying, so later adds and removes show
                // through a view already obtained; each read makes a new wrapper.
                return new ReadOnlyDictionary<LogicAddressPath, EngtTopologyDevice>(this._devices);
            }
        }

        public EngtDevice GetDevice(LogicAddressPath path)
        {
            if (this.Devices.TryGetValue(path, out var value))
                return value.Device;

            // An unknown path yields null rather than an exception.
            return null;
        }

        public bool AddTopologyDeviceIfNotExists(EngtTopologyDevice deviceToAdd)
        {
            return AddTopologyDeviceIfNotExists(this._devices, deviceToAdd);
        }

        private static bool AddTopologyDeviceIfNotExists(IDictionary<LogicAddressPath, EngtTopologyDevice> topologyDevices, EngtTopologyDevice deviceToAdd)
        {
            // Besides the key lookup, a linear scan compares stored paths with Equals; a match by
            // either returns false, so an existing entry is never replaced.
            if (topologyDevices.ContainsKey(deviceToAdd.LogicAddressPath) ||
                TryGetTopologyDevice(topologyDevices.Values, deviceToAdd.LogicAddressPath, out _))
            {
                return false;
            }

            topologyDevices.Add(deviceToAdd.LogicAddressPath, deviceToAdd);
            return true;
        }

        private bool TryGetTopologyDevice(LogicAddressPath path, out EngtTopologyDevice device)
        {
            return TryGetTopologyDevice(this.Devices.Values, path, out device);
        }

        private static bool TryGetTopologyDevice(IEnumerable<EngtTopologyDevice> topologyDevices, LogicAddressPath path,
            out EngtTopologyDevice device)
        {
            device = null;

            // Scans every stored node in order and returns the first whose path is equal.
            var foundDevice = topologyDevices.FirstOrDefault(x => Equals(x.LogicAddressPath, path));
            if (foundDevice != null)
            {
                device = foundDevice;
                return true;
            }

            return false;
        }

        public EngtTopologyDevice AddTopologyDevice(EngtDevice device, LogicAddressPath parentLogicAddressPath)
        {
            EngtTopologyDevice parent = null;
            // A null parent path creates a top-level node, while a non-null path that is not
            // stored makes the indexer throw KeyNotFoundException.
            if (parentLogicAddressPath != null)
                parent = this.Devices[parentLogicAddressPath];

            var engtDevice = new EngtTopologyDevice(device, parent);
            // Add throws ArgumentException when a node with the same path is already stored,
            // unlike AddTopologyDeviceIfNotExists.
            this._devices.Add(engtDevice.LogicAddressPath, engtDevice);

            return engtDevice;
        }

        public bool RemoveTopologyDevice(LogicAddressPath addressPath)
        {
            // Only this entry goes; nodes below it keep their Parent reference and stay in the
            // map.
            return this._devices.Remove(addressPath);
        }

        public void CreateMissingTopologyDevices(LogicAddressPath addressPath = null,
            CancellationToken ct = new CancellationToken())
        {
            CreateMissingTopologyDevices(this, addressPath, ct);
        }

        private static void CreateMissingTopologyDevices(EngtTopologyData topology,
            LogicAddressPath addressPath = null, CancellationToken ct = new CancellationToken())
        {
            if (addressPath == null)
            {
                addressPath = topology.RootDevice.LogicAddressPath;
            }

            // The start node must already be stored; otherwise the exception names the requested
            // path.
            if (!topology.Devices.TryGetValue(addressPath, out var device))
            {
                throw new Exception($"{nameof(topology)} does not contain a topology device for address: {addressPath}");
            }

            // The start node itself is not re-added; only its discovered descendants are merged,
            // and entries already present win.
            var deviceTopologyDevices = GetOrCreateTopologyDevices(device, ct).Values;

            foreach (var topologyDevice in deviceTopologyDevices)
            {
                topology.AddTopologyDeviceIfNotExists(topologyDevice);
            }
        }

        private static IDictionary<LogicAddressPath, EngtTopologyDevice> GetOrCreateTopologyDevices(
            EngtTopologyDevice device, CancellationToken ct = new CancellationToken())
        {
            var topologyDevices = new Dictionary<LogicAddressPath, EngtTopologyDevice>();
            // Builds new nodes parented to the given device for each device on each interface that
            // has a device list. Example: root path [1] with device 5 flagged as gateway, whose
            // interface lists device 7, yields [1,5] and [1,5,7].
            foreach (var engtInterface in device.Device.Interfaces.Where(x => x.Devices != null))
            {
                // Cancellation ends the walk without throwing; whatever was collected so far is
                // returned and still merged by the caller.
                if (ct.IsCancellationRequested)
                {
                    break;
                }

                foreach (var engtDevice in engtInterface.Devices)
                {
                    if (ct.IsCancellationRequested)
                    {
                        // This leaves only the inner loop; the outer loop's check then stops the
                        // rest.
                        break;
                    }

                    var topologyDevice = new EngtTopologyDevice(engtDevice, device);
                    if (TryGetTopologyDevice(topologyDevices.Values, topologyDevice.LogicAddressPath,
                            out var knownDevice))
                    {
                        // When two interfaces list a device at the same path, the first node is
                        // kept and serves as parent for any recursion below it.
                        topologyDevice = knownDevice;
                    }
                    else
                    {
                        topologyDevices.Add(topologyDevice.LogicAddressPath, topologyDevice);
                    }

                    if (engtDevice.IsEngtGateway)
                    {
                        // Only gateways are descended into; the nested result is parented to this
                        // node, so its paths extend the gateway's path, and it is merged without
                        // overwriting nodes found at this level.
                        var topologyDevicesOfConsumerGateway = GetOrCreateTopologyDevices(topologyDevice, ct).Values;
                        foreach (var topologyDeviceOfConsumerGateway in topologyDevicesOfConsumerGateway)
                        {
                            AddTopologyDeviceIfNotExists(topologyDevices, topologyDeviceOfConsumerGateway);
                        }
                    }
                }
            }

            return topologyDevices;
        }

        public bool Equals(EngtTopologyData other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Endpoint and root are compared with their own Equals, and the device maps through
            // the DictionaryEqual helper.
            return Equals(this.EndPoint, other.EndPoint) && Equals(this.RootDevice, other.RootDevice) &&
                   this._devices.DictionaryEqual(other._devices);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((EngtTopologyData)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash mixes device count, endpoint and root path; the count changes with adds
                // and removes, so an instance held in a hash-based collection must not be modified
                // meanwhile.
                var hashCode = (this._devices != null ? this._devices.Count : 0);
                hashCode = (hashCode * 397) ^ (this.EndPoint != null ? this.EndPoint.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (this.RootDevice != null ? this.RootDevice.LogicAddressPath.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(EngtTopologyData left, EngtTopologyData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(EngtTopologyData left, EngtTopologyData right)
        {
            return !Equals(left, right);
        }
    }

    public class EngtTopologyDevice : IEquatable<EngtTopologyDevice>
    {
        /// <summary>
        /// Filled on the first read of LogicAddressPath and reused afterwards.
        /// </summary>
        private LogicAddressPath _logicAddressPath;

        public EngtTopologyDevice(EngtDevice device, EngtTopologyDevice parent)
        {
            this.Device = device ?? throw new ArgumentNullException(nameof(device));
            this.Parent = parent;
        }

        public EngtDevice Device { get; }

        public EngtTopologyDevice Parent { get; }

        public ushort LogicAddress => this.Device.LogicAddress;

        public LogicAddressPath LogicAddressPath
        {
            get
            {
                if (this._logicAddressPath == null)
                {
                    this._logicAddressPath = GetLogicAddressPath(this);
                }

                return this._logicAddressPath;
            }
        }

        internal static LogicAddressPath GetLogicAddressPath(EngtTopologyDevice device)
        {
            var logicAddresses = new List<ushort>
            {
                device.LogicAddress,
            };
            if (device.Parent != null)
                logicAddresses.InsertRange(0, GetLogicAddressPath(device.Parent).Value);

            return new LogicAddressPath(logicAddresses);
        }

        public bool Equals(EngtTopologyDevice other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // The parent comparison recurses up the chain, so two nodes are equal only when the
            // devices along their whole ancestry compare equal.
            return Equals(this.LogicAddressPath, other.LogicAddressPath) && Equals(this.Device, other.Device) &&
                   Equals(this.Parent, other.Parent);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((EngtTopologyDevice)obj);
        }

        public override int GetHashCode()
        {
            // Only the path is hashed; equal nodes have equal paths, which keeps this consistent
            // with Equals.
            return this.LogicAddressPath.GetHashCode();
        }

        public static bool operator ==(EngtTopologyDevice left, EngtTopologyDevice right)
        {
            // The static object.Equals handles a null on either side before calling the Equals
            // override.
            return Equals(left, right);
        }

        public static bool operator !=(EngtTopologyDevice left, EngtTopologyDevice right)
        {
            return !Equals(left, right);
        }
    }
}
