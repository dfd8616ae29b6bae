/*
 * Reads a device's current diagnosis list asynchronously; the IResult carries success or failure,
 * and the cancellation token is optional.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public interface IDeviceDiagnosisReader
    {
        Task<IResult<IReadOnlyList<ApDiagnosis>>> GetDiagnosisAsync(CancellationToken ct = default(CancellationToken));
    }
}
