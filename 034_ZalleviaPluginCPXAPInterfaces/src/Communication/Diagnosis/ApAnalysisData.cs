/*
 * Bundles one analysis run's data: EVM snapshots as bytes, CRC snapshots as ushort values, nested
 * per-module data lists, raw topology file bytes and per-module configuration. The fields are
 * readonly and keep the caller's list and array objects without copying them. ApTopology is
 * settable and marked JsonIgnore, so Newtonsoft serialization carries only the raw topology bytes.
 */
using Zallevia.Engp.Workflows.AP.Topology;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public class ApAnalysisData
    {
        public readonly List<List<ApModuleData>> ApModuleData;
        public readonly byte[] ApTopologyFileBytes;
        public readonly List<ApModuleConfigurationData> ConfigurationData;
        public readonly List<IModuleCableQualityDataSnapshots<ushort>> CrcData;
        public readonly List<IModuleCableQualityDataSnapshots<byte>> EvmData;
        [JsonIgnore] public ApTopology ApTopology { get; set; }

        public ApAnalysisData(List<IModuleCableQualityDataSnapshots<byte>> evmData,
            List<IModuleCableQualityDataSnapshots<ushort>> crcData,
            List<List<ApModuleData>> apModuleData,
            byte[] apTopologyFileBytes,
            List<ApModuleConfigurationData> configurationData)
        {
            EvmData = evmData;
            CrcData = crcData;
            ApModuleData = apModuleData;
            ApTopologyFileBytes = apTopologyFileBytes;
            ConfigurationData = configurationData;
        }
    }
}
