/*
 * Immutable data classes describe a set of AP devices, their connectors and which device is the
 * master, and a helper picks that master. Devices are built with their connectors, or with none
 * and connectors assigned later through the internal list. Each connector may point at another
 * device in the same set, so the model forms a graph.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engp.Workflows.AP.Topology
{
    [Serializable]
    [IgnoreType]
    public class ApTopology
    {
        public ApTopology(ApTopologyDevice apMaster, IEnumerable<ApTopologyDevice> devices)
        {
            ApMaster = apMaster;
            // ToList copies the sequence, so later changes to the source don't alter Devices;
            // ApMaster is stored as given and is not checked to be in the list.
            Devices = devices.ToList();
        }

        public ApTopologyDevice ApMaster { get; }
        public IReadOnlyList<ApTopologyDevice> Devices { get; }
    }

    [Serializable]
    [IgnoreType]
    public class ApTopologyDevice
    {
        public ApTopologyDevice(ushort apAddress, uint moduleCode, uint partNumber, string productKey, bool isVisible, uint manKaId, ushort pu0Id, ushort pu1Id, int rackId, bool @virtual, params ApTopologyDeviceConnector[] connectors)
        {
            ApAddress = apAddress;
            ModuleCode = moduleCode;
            PartNumber = partNumber;
            ProductKey = productKey;
            IsVisible = isVisible;
            Virtual = @virtual;
            RackId = rackId;
            ManKaId = manKaId;
            Pu0Id = pu0Id;
            Pu1Id = pu1Id;

            _connectors = new List<ApTopologyDeviceConnector>();
            // A null params array leaves the device with an empty connector list rather than null.
            if (connectors != null) _connectors.AddRange(connectors);
        }

        public ushort ApAddress { get; }
        public uint ModuleCode { get; }
        public uint PartNumber { get; }
        public string ProductKey { get; }
        public bool IsVisible { get; }
        public bool Virtual { get; }
        public int RackId { get; }

        public uint ManKaId { get; }

        public ushort Pu0Id { get; }

        public ushort Pu1Id { get; }

        /// <summary>
        /// Internal so interpreters in this assembly can replace the list after all devices exist,
        /// letting connectors reference devices that are created later.
        /// </summary>
        internal List<ApTopologyDeviceConnector> _connectors;
        public IReadOnlyList<ApTopologyDeviceConnector> Connectors => _connectors;
    }

    [Serializable]
    [IgnoreType]
    public class ApTopologyDeviceConnector
    {
        /// <summary>
        /// Cable length defaults to -1 and the target device to null when not given; the V3
        /// interpreter passes null for connectors whose target id is -1.
        /// </summary>
        public ApTopologyDeviceConnector(ConnectorRole role, ConnectorType type, int cableLengthInMillimeter = -1, ApTopologyDevice targetDevice = null)
        {
            Role = role;
            Type = type;
            CableLengthInMillimeter = cableLengthInMillimeter;
            TargetDevice = targetDevice;
        }

        public ConnectorRole Role { get; }
        public ConnectorType Type { get; }
        public int CableLengthInMillimeter { get; }
        public ApTopologyDevice TargetDevice { get; }
    }

    public static class ApTopologyHelper
    {
        /// <summary>
        /// Provides ApMaster from list on the basis that it has only OUT connectors in its Connector list
        /// </summary>
        public static ApTopologyDevice ResolveApMasterDevice(IEnumerable<ApTopologyDevice> apTopologyDevices)
        {
            // Picks the one device that has at least one connector and whose connectors are all
            // Out; it returns null when none matches, and SingleOrDefault throws if two or more
            // do.
            return apTopologyDevices.SingleOrDefault(x => x.Connectors != null
                                                           && x.Connectors.Any()
                                                           && x.Connectors.All(c => c.Role == ConnectorRole.Out));
        }
    }

}
