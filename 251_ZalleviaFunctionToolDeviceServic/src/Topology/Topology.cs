/*
 * Holds a component graph together with a list of devices, each tied to a component id. Devices
 * come from the constructor or from AddTopologyDevice. Callers can find a device by component id,
 * take a snapshot array of all devices, or get the graph back through GetTopology<T>.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System;
using System.Collections.Generic;

namespace Zallevia.FunctionTool.DeviceServices.Topology
{
    internal class Topology : ITopology
    {
        private readonly ComponentGraphData _componentGraphData;
        private readonly List<ITopologyDevice> _topologyDevices = new List<ITopologyDevice>();

        public Topology(ComponentGraphData componentGraphData, IEnumerable<ITopologyDevice> topologyDevices = null)
        {
            this._componentGraphData = componentGraphData;

            // The given sequence is copied now, so later changes to it do not reach this topology.
            if (topologyDevices != null)
            {
                _topologyDevices.AddRange(topologyDevices);
            }
        }

        /// <summary>
        /// Returns null when no entry has the id; with duplicate ids the first one added wins.
        /// </summary>
        public IDevice GetDeviceFromId(Guid componentId) => _topologyDevices.Find(x => x.ComponentId == componentId)?.Device;

        public ITopologyDevice[] GetTopologyDevices() => _topologyDevices.ToArray();

        /// <summary>
        /// Succeeds for ComponentGraphData itself or any base type or interface it satisfies, such
        /// as object, and returns the stored graph even if it is null; any other T throws
        /// NotSupportedException.
        /// </summary>
        public T GetTopology<T>()
        {
            if (typeof(T).IsAssignableFrom(typeof(ComponentGraphData)))
            {
                return (T)(object)_componentGraphData;
            }

            throw new NotSupportedException();
        }

        internal void AddTopologyDevice(ITopologyDevice device)
        {
            _topologyDevices.Add(device);
        }
    }
}
