/*
 * Builds topology devices from a schema version 3 file in two passes over its device list. The
 * first pass creates every device with no connectors and uses KoKaID as its ApAddress. The second
 * pass builds each device's connectors, resolves target ids to the devices from the first pass,
 * and installs them through the internal connector list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Engp.Workflows.AP.Topology.Interpreter.Helper;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.SchemaV3
{
    internal class ApTopologyFileInterpreterV3 : ApTopologyFileInterpreter<ApTopologyFile_v3>
    {
        public ApTopologyFileInterpreterV3(byte[] apTopologyFileBytes)
            : base(apTopologyFileBytes) { }

        protected override uint GetFileVersion(ApTopologyFile_v3 topologyFile)
        {
            return (uint)topologyFile.Description.FileVersion;
        }

        protected override IReadOnlyList<ApTopologyDevice> GetApTopologyDevices(ApTopologyFile_v3 topologyFile)
        {
            var devices = new List<ApTopologyDevice>();

            foreach (var topologyFileDevice in topologyFile.ApAsicList)
            {
                // Visibility is the negation of Invisible and falls back to true if that yields no
                // value; a missing RackID becomes 0.
                devices.Add(new ApTopologyDevice((ushort)topologyFileDevice.KoKaID, (uint)topologyFileDevice.ModuleCode, (uint)topologyFileDevice.PartNo, topologyFileDevice.ProductKey, (bool?)!topologyFileDevice.Invisible ?? true, (uint)topologyFileDevice.ManKaID, (ushort)topologyFileDevice.PU0_ID, (ushort)topologyFileDevice.PU1_ID, topologyFileDevice.RackID ?? 0, topologyFileDevice.Virtual, Array.Empty<ApTopologyDeviceConnector>()));
            }

            foreach (var topologyFileDevice in topologyFile.ApAsicList)
            {
                // Looks up the device made in the first pass by its address; with duplicate
                // KoKaIDs, the first such device is used each time.
                var currentDevice = devices.First(x => x.ApAddress == topologyFileDevice.KoKaID);
                var currentDeviceConnectors = new List<ApTopologyDeviceConnector>();

                foreach (var topologyFileDeviceConnector in topologyFileDevice.Connectors)
                {
                    ApTopologyDevice targetDevice = null;
                    // A target id of -1 leaves the connector without a target; any other id must
                    // match a device in the list, or First throws InvalidOperationException.
                    if (topologyFileDeviceConnector.TargetKoKaID != -1)
                        targetDevice = devices.First(x =>
                            x.ApAddress == topologyFileDeviceConnector.TargetKoKaID);

                    currentDeviceConnectors.Add(
                        new ApTopologyDeviceConnector(ParseEnumHelper.ParseRole(topologyFileDeviceConnector.Role),
                            ParseEnumHelper.ParseConnectorType(topologyFileDeviceConnector.Type),
                            topologyFileDeviceConnector.CableLength, targetDevice));
                }

                // We need to access _connectors here directly, because the Connectors property is readonly (for outside access)
                currentDevice._connectors = currentDeviceConnectors;
            }

            return devices;
        }
    }

}
