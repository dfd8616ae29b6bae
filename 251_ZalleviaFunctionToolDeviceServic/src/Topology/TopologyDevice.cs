/*
 * Pairs a device with a component id, creating a new random Guid when none is given, so devices
 * without ids never share one.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System;

namespace Zallevia.FunctionTool.DeviceServices.Topology
{
    public class TopologyDevice : ITopologyDevice
    {
        public TopologyDevice(Guid? componentId, IDevice device)
        {
            ComponentId = componentId ?? Guid.NewGuid();
            Device = device;
        }

        public Guid ComponentId { get; }
        public IDevice Device { get; }
    }
}
