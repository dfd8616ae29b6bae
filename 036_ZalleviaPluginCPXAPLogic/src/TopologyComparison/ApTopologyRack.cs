namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison;

using System.Collections.Generic;
using Zallevia.Engp.Workflows.AP.Topology;

/// <summary>
/// Represents an AP rack.
/// </summary>
internal class ApTopologyRack
{
    /// <summary>
    /// Gets or sets the ID of the Rack.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets a list of all AP <see cref="ApTopologyDevice"/>s of the rack.
    /// </summary>
    public List<ApTopologyDevice> Devices { get; } = [];
}
