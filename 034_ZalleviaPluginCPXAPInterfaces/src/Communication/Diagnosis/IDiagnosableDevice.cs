/*
 * Describes a device's diagnosis features. Each Can flag tells whether the matching operation is
 * available, and each async method wraps its outcome in an IResult instead of returning bare data.
 * Through INotifyPropertyChanged, listeners can follow changes of the flags and of the Diagnosis
 * list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Workflows.AP.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public interface IDiagnosableDevice : INotifyPropertyChanged
    {
        bool CanDiagnose { get; }

        bool CanDiagnoseApSystem { get; }

        bool CanResetErrorLog { get; }

        bool CanReadErrorLog { get; }

        bool CanGetSystemState { get; }

        bool CanSetSystemState { get; }

        /// <summary>
        /// Diagnosis entries held as a property, beside GetDiagnosisAsync, which fetches them
        /// asynchronously.
        /// </summary>
        IReadOnlyList<ApDiagnosis> Diagnosis { get; }

        Task<IResult<IReadOnlyList<ApDiagnosis>>> GetDiagnosisAsync(CancellationToken ct = default(CancellationToken));

        Task<IResult<ApErrorLog>> GetErrorLogAsync(CancellationToken ct = default(CancellationToken));

        Task<IResult> ResetErrorLogAsync(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Diagnoses only the listed devices of the AP system; pair it with CanDiagnoseApSystem.
        /// </summary>
        Task<IResult<ApSystemDiagnosisResult>> GetApSystemDiagnosisAsync(IReadOnlyList<ApDiagnosisDeviceSpecification> devicesToDiagnose, CancellationToken ct = default(CancellationToken));

        Task<IResult<ApSystemState>> GetSystemStateAsync(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Takes the state to set and returns an ApSystemState inside its result.
        /// </summary>
        Task<IResult<ApSystemState>> SetSystemStateAsync(ApSystemState systemState, CancellationToken ct = default(CancellationToken));
    }
}
