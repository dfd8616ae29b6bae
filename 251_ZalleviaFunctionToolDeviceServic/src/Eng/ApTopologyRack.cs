/*
 * Holds one rack's id and the devices grouped into it while ApTopologyHelper builds a component
 * graph.
 */
using Zallevia.Engp.Workflows.AP.Topology;
using System.Collections.Generic;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class ApTopologyRack
    {
        public int Id { get; set; }
        public List<ApTopologyDevice> Devices { get; } = new List<ApTopologyDevice>();
    }
}
