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
        // Results the suite program's topology designer (087) accepts besides Success when it connects peer-to-peer
        // ports; CanConnect does not give them yet. Chosen because no file names their values: after the values above.
        OverwriteSinkOrSource,
        UpgradeRequired
    }
}
