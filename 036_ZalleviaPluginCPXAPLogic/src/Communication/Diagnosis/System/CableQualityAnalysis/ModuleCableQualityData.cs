/*
 * Bundles one module's raw cable-quality inputs under its AP address: EVM readings as bytes and
 * CRC error counter readings as ushorts, each split per port, plus the list of module status
 * snapshots. The short constructor starts all three empty, with both snapshot sets tagged with the
 * same address; the long one takes them from the caller.
 */
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis
{
    public class ModuleCableQualityData : IModuleCableQualityData
    {
        public ModuleCableQualityData(ushort apAddress) : this(
            apAddress,
            new ModuleCableQualityDataSnapshots<byte>(apAddress),
            new ModuleCableQualityDataSnapshots<ushort>(apAddress),
            new List<ApModuleData>())
        {
        }

        public ModuleCableQualityData(
            ushort apAddress,
            IModuleCableQualityDataSnapshots<byte> evm,
            IModuleCableQualityDataSnapshots<ushort> crc,
            List<ApModuleData> moduleData)
        {
            ApAddress = apAddress;
            EvmDataSnapshots = evm;
            CrcErrorDataSnapshots = crc;
            ApModuleDataSnapshots = moduleData;
        }

        public ushort ApAddress { get; }

        public IModuleCableQualityDataSnapshots<byte> EvmDataSnapshots { get; }

        public IModuleCableQualityDataSnapshots<ushort> CrcErrorDataSnapshots { get; }

        /// <summary>
        /// Grows by one entry per AddModuleCableQualityDataSnapshot call, even when that call's
        /// port snapshots are null.
        /// </summary>
        public List<ApModuleData> ApModuleDataSnapshots { get; }
    }
}
