/*
 * Holds topology data per gateway IP endpoint in a concurrent dictionary and answers lookups by
 * endpoint, by device or by logic address path. AddTopologyData uses TryAdd, so data for an
 * endpoint already held is never replaced; a caller must remove it first. GetTopologyData picks
 * the first entry whose root device shares the path's first logic address, then returns it only if
 * that entry's Devices contains the whole path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using Zallevia.Common.Contract.Log;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt
{
    public class EngtTopologyDataManager : IEngtTopologyDataManager<IPEndPoint>
    {
        /// <summary>
        /// IPEndPoint equality compares address and port, so the same address on another port is a
        /// separate entry.
        /// </summary>
        private readonly ConcurrentDictionary<IPEndPoint, EngtTopologyData> _topologyDataDictionary;
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("EngtTopologyDataManager");

        public EngtTopologyDataManager()
        {
            _topologyDataDictionary = new ConcurrentDictionary<IPEndPoint, EngtTopologyData>();
        }

        /// <summary>
        /// Each call wraps the live dictionary in a new read-only view, so later additions and
        /// removals show through it.
        /// </summary>
        public ReadOnlyDictionary<IPEndPoint, EngtTopologyData> TopologyDataDictionary => new ReadOnlyDictionary<IPEndPoint, EngtTopologyData>(_topologyDataDictionary);

        public LogicAddressPath GetLogicAddressPath(IPEndPoint rootGatewayAddress)
        {
            // Unlike GetTopologyDevice, a missing endpoint throws here rather than yielding null.
            if (!_topologyDataDictionary.TryGetValue(rootGatewayAddress, out var data))
                throw new Exception($"No ENGT topology data found for IP address: {rootGatewayAddress}");

            return data.RootDevice.LogicAddressPath;
        }

        public LogicAddressPath GetLogicAddressPath(IPEndPoint endPoint, EngtDevice device)
        {
            var topologyDevice = GetTopologyDevice(endPoint, device);

            if (topologyDevice == null)
                throw new Exception($"No ENGT device address found for IP: {endPoint} and device: {device.ZalleviaProductKey}");

            return topologyDevice.LogicAddressPath;
        }

        private EngtTopologyDevice GetTopologyDevice(IPEndPoint endPoint, EngtDevice device)
        {
            if (!_topologyDataDictionary.TryGetValue(endPoint, out var data)) return null;

            // The static Equals uses the device's own Equals override if it has one, otherwise
            // reference identity; the first match wins.
            var topologyDevice = data.Devices.Values.FirstOrDefault(x => Equals(x.Device, device));

            return topologyDevice;
        }

        public void RemoveTopologyData(params IPEndPoint[] endPoints)
        {
            foreach (var endPointToRemove in endPoints)
            {
                if (endPointToRemove != null)
                {
                    _logger.Info(() => $"Removing topology data of '{endPointToRemove}'");
                    // Endpoints that are not present are ignored.
                    _topologyDataDictionary.TryRemove(endPointToRemove, out EngtTopologyData _);
                }
            }
        }

        public bool AddTopologyData(IPEndPoint endPoint, EngtTopologyData topologyData)
        {
            _logger.Info(() => $"Adding topology data of '{endPoint}'");

            // Returns false and keeps the existing entry when the endpoint is already present; the
            // log line is written either way.
            return _topologyDataDictionary.TryAdd(endPoint, topologyData);
        }

        public EngtTopologyData GetTopologyData(LogicAddressPath logicAddressPath)
        {
            // The first element is the root gateway's logic address; an empty path makes First
            // throw.
            var rootGatewayLogicAddress = logicAddressPath.Value.First();

            // check if topology data with the same root gateway logic address was found
            var topologyData = _topologyDataDictionary.Values.FirstOrDefault(x =>
                x.RootDevice.LogicAddressPath.Value.First() == rootGatewayLogicAddress);

            if (topologyData == null) return null;

            // Only the first entry with a matching root is checked, so if it lacks this path the
            // result is null even if another entry shares that root.
            return topologyData.Devices.ContainsKey(logicAddressPath) ? topologyData : null;
        }
    }
}
