namespace Zallevia.ToolSuite.Core.Managers.Component
{
    /// <summary>
    /// Written for this build from its callers (the component manager and the workflows that ask it): whether two connectors
    /// can be connected or a connection removed, and why not.
    /// </summary>
    public enum ConnectionResult
    {
        Success = 0,
        NotFound,
        ConnectorDisabled,
        SourceComponentNotFound,
        TargetComponentNotFound,
        SameComponent,
        Exists,
        ConnectionTypeMismatch,
        ConnectorTypeMismatch,
        SwapRequired,
        MaxConnectionsReached,
        MaxTargetConnectionsReached,
        AlreadyOnline,
        // Chosen because no file names their values: after the values above.
        OverwriteSinkOrSource,
        UpgradeRequired
    }
}
