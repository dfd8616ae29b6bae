// The error log access of the diagnosis pages (implemented by ErrorMessagesDeviceAdapter).
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;

namespace Zallevia.Plugin.CPX_AP.Logic.Diagnosis
{
    public interface IErrorMessagesDeviceAdapter
    {
        Task<IReadOnlyList<ApErrorLogEntry>> GetErrorLogEntriesFilteredAsync(ErrorLogFilterSettings filterSettings, CancellationToken ct = default);

        Task ResetErrorLogEntriesAsync(CancellationToken ct = default);

        void InvalidateErrorLog();
    }
}
