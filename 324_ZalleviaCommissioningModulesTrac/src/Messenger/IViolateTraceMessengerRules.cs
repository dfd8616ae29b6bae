namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger
{
    /// <summary>
    /// Marker type that the trace message types list beside their publishing manager, as IViolateDataModelMessengerRules
    /// does for the data model messages.
    /// </summary>
    // Declared nowhere in the checkout; written from its uses in TraceMessageTypeDefines.
    public interface IViolateTraceMessengerRules
    {
    }
}
