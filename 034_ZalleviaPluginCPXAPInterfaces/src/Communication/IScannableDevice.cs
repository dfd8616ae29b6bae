/*
 * Scans a device for a data type the caller chooses; SupportsScanData tells beforehand whether
 * that TScanData type is offered.
 */
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    public interface IScannableDevice : INotifyPropertyChanged
    {
        bool CanScan { get; }

        bool SupportsScanData<TScanData>();

        Task<IResult<TScanData>> ScanDeviceAsync<TScanData>(CancellationToken ct = default(CancellationToken));
    }
}
