/*
 * Device repository snapshot made of a revision number, a string table and the root device
 * description nodes.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.Device
{
    [Serializable]
    [IgnoreType]
    public class DeviceRepositoryData
    {
        public uint Revision { get; set; }
        public StringDataTable Strings { get; set; }
        public List<DeviceDescriptionNodeData> Nodes { get; set; }
    }
}
