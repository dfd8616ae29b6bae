/*
 * Holds error log entries copied into a new list at construction, so later changes to the source
 * sequence do not show. A null sequence throws.
 */
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public class ApErrorLog
    {
        public IReadOnlyList<ApErrorLogEntry> Entries { get; private set; }

        public ApErrorLog(IEnumerable<ApErrorLogEntry> apDiagnosticTraceEntries)
        {
            Entries = apDiagnosticTraceEntries.ToList();
        }
    }
}
