namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// The state the device connection job brings an opened device into.
    /// </summary>
    public enum ConnectionMode
    {
        Connect,
        DisConnect
    }
}
