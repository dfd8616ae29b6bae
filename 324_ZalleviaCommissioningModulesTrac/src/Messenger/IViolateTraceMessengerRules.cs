namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger
{
    /// <summary>
    /// Marker type that the trace message types list beside their publishing manager, as IViolateDataModelMessengerRules
    /// does for the data model messages.
    /// </summary>
    // TraceMessageTypeDefines lists it.
    public interface IViolateTraceMessengerRules
    {
    }
}
