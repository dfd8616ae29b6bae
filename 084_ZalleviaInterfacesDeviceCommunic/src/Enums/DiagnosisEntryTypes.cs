/*
 * IDiagnosisEntry.Type holds one of these kinds of entry, or null.
 */
namespace Zallevia.Interfaces.DeviceCommunication.Enums
{
    public enum DiagnosisEntryTypes
    {
        Error,
        Warning,
        LogEntry,      
        ConsecutiveEntry
    }
}
