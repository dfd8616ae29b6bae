using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Engp.Contract;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engp.Engt.Contract.Services
{
    /// <summary>
    /// Scans the ENGT gateway device behind an ENGP device and returns its topology.
    /// </summary>
    public interface IEngtDeviceService
    {
        Task<IEngpServiceResultExt<EngtDevice>> ScanEngtGatewayDeviceAsync(IEngpDevice engpDevice, EngpMethodTarget target = null, IProgress<EngtScanProgress> scanProgress = null, CancellationToken ct = default(CancellationToken));
    }
}
