namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    /// <summary>
    /// How a connect resolves differences between the project and the device, as the request names it.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        WriteToDevice,
        ReadFromDevice
    }
}
