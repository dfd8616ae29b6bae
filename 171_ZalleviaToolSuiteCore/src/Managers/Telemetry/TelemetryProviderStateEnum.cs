namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    /// <summary>
    /// Written for this build from its caller TelemetryManager: the state of the telemetry channel.
    /// </summary>
    public enum TelemetryProviderStateEnum
    {
        NotInitialized,
        Initialized,
        InitializationFailed,
        Forbidden
    }
}
