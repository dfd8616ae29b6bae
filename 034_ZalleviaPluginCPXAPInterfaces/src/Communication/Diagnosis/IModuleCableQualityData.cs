using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// All cable quality snapshots for one module; the snapshot collections carry the same module
    /// address.
    /// </summary>
    public interface IModuleCableQualityData
    {
        /// <summary>
        /// Physical address of the linked module to which the snapshot data belongs.
        /// </summary>
        ushort ApAddress { get; }

        /// <summary>
        /// Digital measurement data snapshot.
        /// </summary>
        IModuleCableQualityDataSnapshots<byte> EvmDataSnapshots { get; }

        /// <summary>
        /// Digital measurement data snapshot.
        /// </summary>
        IModuleCableQualityDataSnapshots<ushort> CrcErrorDataSnapshots { get; }

        /// <summary>
        /// Analog measurement data snapshot.
        /// </summary>
        List<ApModuleData> ApModuleDataSnapshots { get; }
    }
}
