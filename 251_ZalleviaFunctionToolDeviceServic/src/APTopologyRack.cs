/*
 * Models one rack of an AP topology as an Id plus a device list.
 */
using System.Collections.Generic;
using Zallevia.Engp.Workflows.AP.Topology;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class ApTopologyRack
    {
        public int Id { get; set; }

        public List<ApTopologyDevice> Devices { get; } = new List<ApTopologyDevice>();
    }
}
