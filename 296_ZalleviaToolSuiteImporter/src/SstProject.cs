/*
 * Plain field-only classes that Json.NET fills from SST project JSON by matching field names to
 * keys. SstImporter walks them, and SstExtensions converts their components, connectors and edges
 * into component data. DebuggerDisplay only changes how instances appear in the debugger.
 */
using System;
using System.Diagnostics;

namespace Zallevia.ToolSuite.Importer
{
    [DebuggerDisplay("{" + nameof(Name) + "}")]
    public class SstProject
    {
        public String Id;
        public String Name;
        public String Description;
        public SstNode[] Nodes;
        public SstEdge[] Edges;
        public SstAdditionalNodeDataItem[] AdditionalNodeData;
    }

    [DebuggerDisplay("{" + nameof(Name) + "}, {" + nameof(Type) + "}")]
    public class SstConnector
    {
        public string Id;
        public string Name;
        /// <summary>
        /// Must name a ConnectorRole value, in any letter case.
        /// </summary>
        public string Type;
        /// <summary>
        /// Must be Guid text, otherwise ToConnector throws.
        /// </summary>
        public string ConnectionType;
    }

    [DebuggerDisplay("{" + nameof(OrderCode) + "} [{" + nameof(PartNumber) + "}]")]
    public class SstComponent
    {
        public string Id;
        public string PartNumber;
        public string OrderCode;
        public SstConnector[] Connectors;
        public string DeviceId;
    }

    [DebuggerDisplay("{" + nameof(Width) + "} x {" + nameof(Height) + "}")]
    public class SstDimension
    {
        public double Width;
        public double Height;
    }
}
