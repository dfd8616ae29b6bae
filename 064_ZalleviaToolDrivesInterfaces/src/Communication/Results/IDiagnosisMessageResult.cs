/*
 * Read-only result that pairs a single error byte with a sequence of DiagnosisMessage items.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using System.Collections.Generic;

    using Zallevia.Tool.Drives.CommonLibBase;

    public interface IDiagnosisMessageResult
    {
        byte Error { get; }

        IEnumerable<DiagnosisMessage> DiagnosisMessages { get; }
    }
}
