/*
 * Message contract used by ReadHistoryDiagnosisMessagesAsync, with the same members as the
 * current-diagnosis message.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IReadDiagnosisHistoryMessage : IMessage
    {
        /// <summary>
        /// StartIndex, MaxCount, Count and DataLength are write-only; only DiagnosisMessages can be
        /// read through this interface.
        /// </summary>
        ushort StartIndex { set; }
        ushort MaxCount { set; }
        ushort Count { set; }
        uint DataLength { set; }
        List<DiagnosisMessage> DiagnosisMessages { get; }
    }
}
