namespace Zallevia.ToolToTool.Contract
{
    /// <summary>
    /// Where a connector sits in a link; the contract itself attaches no pairing rule to these
    /// roles.
    /// </summary>
    public enum ConnectorRole
    {
        Master,
        Slave,
        Bus,
        Left,
        Right,
        Up,
        Down,
        In,
        Out,
        // The drives logic (066) names the role of the connector that starts a connection Initiating
        Initiating = Master,
    }
}
