namespace Zallevia.ToolSuite.Core.Managers.Component
{
    /// <summary>
    /// Whether two connectors can be connected or a connection removed, and why not (the component manager answers, the
    /// workflows ask it).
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
