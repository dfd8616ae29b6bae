using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Xml;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Xml;
using Zallevia.ToolData.Contract;

namespace Zallevia.ToolSuite.Core.Clipboard
{
    /// <summary>
    /// Represents a Stream based IDataSet for clipboard serialization as memory object. 
    /// Used exclusively by <seealso cref="ComponentGraphClipboardSerializer"/>
    /// </summary>
    [Serializable]
    internal class ClipboardMemoryDataSet
    {
        /// <summary>
        /// The source stream is copied to memory so the clipboard copy does not depend on the
        /// source data set or its stream staying open.
        /// </summary>
        public ClipboardMemoryDataSet(IDataSet mds)
        {
            DataType = mds.DataType;
            Identifier = mds.Identifier;
            TargetGuid = mds.TargetGuid;
            Scope = mds.DataScope;
            using (var readStream = mds.CreateDataStream())
            {
                //Make local copy of datastream when serializing to clipboard.
                readStream.Position = 0L;
                var memStream = new SegmentedMemoryStream(65536);
                readStream.CopyTo(memStream);
                // Rewound so whoever reads DataStream next starts at the beginning.
                memStream.Position = 0L;
                DataStream = memStream;
            }
        }

        public string DataType { get; set; }
        public string Identifier { get; set; }
        public Guid TargetGuid { get; set; }
        public DataScope Scope { get; set; }
        public Stream DataStream { get; }
    }

    /// <summary>
    /// Implements a serializer for ComponentGraph Clipboard Copy/Paste
    /// </summary>
    public class ComponentGraphClipboardSerializer : IClipboardSerializer<ComponentGraphData>
    {
        /// <summary>
        /// Deserializes the clipboard object from the passed intermediate object. 
        /// </summary>
        /// <param name="clipboardData">The intermediate clipboard object.</param>
        /// <returns>An object of the retrieved type or null if deserialization fails.</returns>
        public ComponentGraphData DeserializeClipboardObject(object clipboardData)
        {
            var cbData = (ClipboardComponentGraphData)clipboardData;
            var graph = (ComponentGraph)ComponentGraphXmlSerializer.Instance.Deserialize<ComponentGraph>(cbData.ComponentGraphXmlString);
            // Each pasted data set is built over the same memory stream held in the clipboard
            // data.
            var data = cbData.ComponentData.ToDictionary(
                cmds => cmds.Key,
                cmds => cmds.Value.Select(ds => (IDataSet)new MemoryCacheDataSet(ds.Identifier, ds.DataType, ds.TargetGuid, ds.Scope, ds.DataStream)).ToList());
            return new ComponentGraphData(graph, data);
        }

        /// <summary>
        /// Serializes the passed object to an intermediate clipboard object.
        /// </summary>
        /// <param name="graph">The object to serialize.</param>
        /// <returns>An object which can be serialized to clipboard.</returns>
        public object SerializeClipboardObject(ComponentGraphData graph)
        {
            // A null graph or a null Graph is passed on to the XML serializer as null.
            var clipboardData = new ClipboardComponentGraphData
            {
                ComponentGraphXmlString = ComponentGraphXmlSerializer.Instance.Serialize(graph?.Graph),
                ComponentData = new Dictionary<Guid, List<ClipboardMemoryDataSet>>()
            };
            if (graph?.ComponentData != null)
            {
                //Deep clone the IDataSet to the internal clipboard safe version, ClipboardMemoryDataSet
                foreach (var cds in graph.ComponentData)
                {
                    // Each component's data sets are copied into memory now, so later changes to
                    // the source do not change what was copied.
                    clipboardData.ComponentData.Add(cds.Key, cds.Value.Select(x => new ClipboardMemoryDataSet(x)).ToList());
                }
            }

            return clipboardData;
        }
    }
}
