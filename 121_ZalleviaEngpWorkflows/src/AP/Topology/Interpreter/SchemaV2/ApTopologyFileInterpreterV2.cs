/*
 * Turns a parsed v2 topology file into the device list the base interpreter returns. The first
 * pass builds one device per ApAsicList entry with no connectors. The second pass fills in each
 * device's connectors, resolving every target KoKaID to a device object from the first pass. Two
 * passes are needed because a connector may point to a device listed later in the file.
 */
using Zallevia.Engp.Workflows.AP.Topology.Interpreter.Helper;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.SchemaV2
{
    internal class ApTopologyFileInterpreterV2 : ApTopologyFileInterpreter<ApTopologyFile_v2>
    {
        public ApTopologyFileInterpreterV2(byte[] apTopologyFileBytes) : base(apTopologyFileBytes) { }

        protected override uint GetFileVersion(ApTopologyFile_v2 topologyFile)
        {
            return (uint)topologyFile.Description.FileVersion;
        }

        protected override IReadOnlyList<ApTopologyDevice> GetApTopologyDevices(ApTopologyFile_v2 topologyFile)
        {
            var apTopologyDevices = new List<ApTopologyDevice>();

            foreach (var topologyFileDevice in topologyFile.ApAsicList)
            {
                // A missing Invisible flag counts as visible, and a present one is inverted. A
                // missing RackID becomes 0.
                apTopologyDevices.Add(new ApTopologyDevice((ushort)topologyFileDevice.KoKaID, (uint)topologyFileDevice.ModuleCode,
                    (uint)topologyFileDevice.PartNo, topologyFileDevice.ProductKey, topologyFileDevice.Invisible != null ? (bool)!topologyFileDevice.Invisible : true,
                    (uint)topologyFileDevice.ManKaID, (ushort)topologyFileDevice.PU0_ID, (ushort)topologyFileDevice.PU1_ID, topologyFileDevice.RackID.GetValueOrDefault(), false, new ApTopologyDeviceConnector[0]));
            }

            foreach (var topologyFileDevice in topologyFile.ApAsicList)
            {
                // First throws if no device has this address, and picks the earliest device when
                // KoKaIDs repeat.
                var apTopologyDevice = apTopologyDevices.First(x => x.ApAddress == topologyFileDevice.KoKaID);
                var connectors = new List<ApTopologyDeviceConnector>();
                foreach (var topologyFileDeviceConnector in topologyFileDevice.Connectors)
                {
                    ApTopologyDevice targetDevice = null;
                    // A TargetKoKaID of -1, which the schema allows, leaves the connector with a
                    // null target.
                    if (topologyFileDeviceConnector.TargetKoKaID != -1)
                    {
                        targetDevice = apTopologyDevices.First(x => x.ApAddress == topologyFileDeviceConnector.TargetKoKaID);
                    }

                    connectors.Add(new ApTopologyDeviceConnector(ParseEnumHelper.ParseRole(topologyFileDeviceConnector.Role),
                        ParseEnumHelper.ParseConnectorType(topologyFileDeviceConnector.Type), topologyFileDeviceConnector.CableLength, targetDevice));
                }

                // Replaces the empty connector array set in the first pass.
                apTopologyDevice._connectors = connectors;
            }

            return apTopologyDevices;
        }
    }
}
