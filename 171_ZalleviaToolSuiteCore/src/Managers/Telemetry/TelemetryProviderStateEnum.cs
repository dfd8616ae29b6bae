namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    /// <summary>
    /// The state of the telemetry channel of the TelemetryManager.
    /// </summary>
    public enum TelemetryProviderStateEnum
    {
        NotInitialized,
        Initialized,
        InitializationFailed,
        Forbidden
    }
}
