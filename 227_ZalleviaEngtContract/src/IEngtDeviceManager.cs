/*
 * Declares asynchronous device scanning at a LogicAddressPath with optional depth, progress and
 * cancellation, plus a synchronous device lookup by path.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.Contract
{
    public interface IEngtDeviceManager
    {
        Task<IResult<EngtDevice>> ScanDeviceAsync(LogicAddressPath addressPath, ushort depth = 0, IProgress<EngtScanProgress> scanProgress = null, CancellationToken ct = default(CancellationToken));
        EngtDevice GetDevice(LogicAddressPath addressPath);
    }
}
