/*
 * Plain data holder for a directed link from a source connector to a target connector, recording
 * the edge id and both owning node ids.
 */
using System.Diagnostics;

namespace Zallevia.ToolSuite.Importer
{
    [DebuggerDisplay( "{SourceConnectorId} => {TargetConnectorId}" )]
    public class SstEdge
    {
        public string Id;
        public string SourceConnectorId;
        public string TargetConnectorId;
        public string SourceNodeId;
        public string TargetNodeId;
    }
}
