/*
 * Message contract used by AcknowledgeAxisDiagnosisMessagesAsync, carrying the axis selector whose
 * diagnoses are acknowledged.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    public interface IAckDiagnosisAxisMessage : IMessage
    {
        ushort AxisSelector { get; }
    }
}
